/*
 * Hosts the main ribbon window of a docking application. The constructor builds a bar-and-docking
 * controller whose Segoe UI fonts are shared by a ribbon, its status bar and an Office 2013-style
 * backstage view. Backstage activity, window system commands and command keys are raised again as
 * the form's own events. The minimize, maximize, restore and backstage tab events can cancel the
 * action before the base form or the backstage handles it. The back colour follows the active skin
 * through a subscription to the default look and feel, which Dispose removes along with the
 * controller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraEditors;

namespace App.Grids
{
    public sealed class MainRibbonForm : RibbonForm
    {
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_MINIMIZE = 0xF020;
        private const int SC_MAXIMIZE = 0xF030;
        private const int SC_RESTORE = 0xF120;
        private const int SC_MASK = 0xFFF0;

        public static int FirstSlot;
        public static int SecondSlot;
        public static int ThirdSlot;
        public static int FourthSlot;

        /// <summary>
        /// Raised by OnBackstageMouseDown before a backstage tab takes the press; a handler that
        /// sets Cancel keeps the current tab selected.
        /// </summary>
        public event EventHandler<BackstageItemSelectEventArgs> BackstageItemSelecting;
        public event EventHandler<BackstageViewItemEventArgs> BackstageItemClick;
        public event EventHandler BackstageShown;
        public event EventHandler BackstageHidden;
        public event EventHandler<CommandKeyEventArgs> CommandKey;
        /// <summary>
        /// The cancellable events are raised before the base form processes the matching system
        /// command, and the plain events after it.
        /// </summary>
        public event EventHandler<CancelEventArgs> Minimizing;
        public event EventHandler Minimized;
        public event EventHandler<CancelEventArgs> Maximizing;
        public event EventHandler Maximized;
        public event EventHandler<CancelEventArgs> Restoring;
        public event EventHandler Restored;

        /// <summary>
        /// Set once in the constructor, never null afterwards, and also handed to the custom
        /// ribbon.
        /// </summary>
        private readonly DockingApplication dockingApplication;
        /// <summary>
        /// Holds the appearance settings shared by the ribbon and the backstage; Dispose disposes
        /// it and sets it to null.
        /// </summary>
        private BarAndDockingController barAndDockingController;
        private BackstageViewControl backstageView;

        public MainRibbonForm(DockingApplication dockingApplication)
        {
            if (dockingApplication == null)
                throw new ArgumentNullException(nameof(dockingApplication));
            this.dockingApplication = dockingApplication;

            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormBorderEffect = FormBorderEffect.Shadow;
            // Sets the colour from the skin at construction; the handler called at the end of the
            // constructor sets it again, and later skin changes refresh it.
            this.Appearance.BackColor = ActionsBarColor;
            this.Appearance.ForeColor = Color.White;

            // Layout is resumed in finally, so an exception during setup does not leave the form
            // with layout suspended.
            this.SuspendLayout();
            try
            {
                // Created before the ribbon and backstage so that both can be pointed at it; the
                // fonts set here apply to every control using this controller.
                barAndDockingController = new BarAndDockingController();
                BarAndDockingController.AppearancesBar.ItemsFont = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                BarAndDockingController.AppearancesBar.BarAppearance.Normal.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                BarAndDockingController.AppearancesRibbon.FormCaption.Font = new Font("Segoe UI", 10F);
                BarAndDockingController.AppearancesRibbon.PageHeader.Font = new Font("Segoe UI", 10F);
                BarAndDockingController.AppearancesRibbon.PageGroupCaption.Font = new Font("Segoe UI", 9.75F);
                BarAndDockingController.AppearancesRibbon.PageCategory.Font = new Font("Segoe UI", 9.75F);
                BarAndDockingController.AppearancesRibbon.Item.Font = new Font("Segoe UI", 9.75F);
                BarAndDockingController.AppearancesRibbon.ItemHovered.Font = new Font("Segoe UI", 9.75F);
                BarAndDockingController.AppearancesRibbon.ItemPressed.Font = new Font("Segoe UI", 9.75F);
                BarAndDockingController.AppearancesRibbon.ItemDisabled.Font = new Font("Segoe UI", 9.75F);
                BarAndDockingController.AppearancesDocking.PanelCaption.Font = new Font("Segoe UI", 10F);

                // The ribbon is created and added first, so the status bar created next can be
                // bound to it.
                this.Ribbon = new CustomRibbonControl(dockingApplication);
                this.Controls.Add(this.Ribbon);
                this.Ribbon.Controller = BarAndDockingController;
                // These handlers keep the status bar in step when child ribbons are merged or
                // unmerged.
                this.Ribbon.Merge += new RibbonMergeEventHandler(OnRibbonMerge);
                this.Ribbon.UnMerge += new RibbonMergeEventHandler(OnRibbonUnMerge);

                this.StatusBar = new RibbonStatusBar();
                this.StatusBar.Ribbon = this.Ribbon;
                this.Controls.Add(this.StatusBar);
                // The ribbon is initialised before the backstage is attached to its application
                // button.
                this.Ribbon.ForceInitialize();

                backstageView = new BackstageViewControl();
                // Clicking the application button opens this backstage view.
                this.Ribbon.ApplicationButtonDropDownControl = BackstageView;
                BackstageView.Controller = BarAndDockingController;
                BackstageView.AllowGlyphSkinning = true;
                BackstageView.VisibleInDesignTime = true;
                BackstageView.PaintStyle = BackstageViewPaintStyle.Skin;
                BackstageView.Style = BackstageViewStyle.Office2013;
                BackstageView.ShowRibbonItems = BackstageViewShowRibbonItems.None;
                // Mouse presses go through OnBackstageMouseDown so that tab changes can be
                // cancelled; the other three handlers only forward their events.
                BackstageView.MouseDown += new MouseEventHandler(OnBackstageMouseDown);
                BackstageView.ItemClick += new BackstageViewItemEventHandler(OnBackstageItemClick);
                BackstageView.Shown += new EventHandler(OnBackstageShown);
                BackstageView.Hidden += new EventHandler(OnBackstageHidden);
            }
            finally
            {
                this.ResumeLayout();
            }

            // The event is static and keeps this form reachable until Dispose unsubscribes; the
            // direct call applies the current skin colour at once.
            UserLookAndFeel.Default.StyleChanged += new EventHandler(OnLookAndFeelStyleChanged);
            OnLookAndFeelStyleChanged(UserLookAndFeel.Default, EventArgs.Empty);
        }

        public DockingApplication DockingApplication
        {
            get { return dockingApplication; }
        }

        public Color ActionsBarColor
        {
            // Looked up from the active skin on every read rather than cached, so it reflects the
            // current skin.
            get { return MetroUISkins.GetSkin(UserLookAndFeel.Default)[MetroUISkins.SkinActionsBar].Color.GetBackColor(); }
        }

        public BarAndDockingController BarAndDockingController
        {
            get { return barAndDockingController; }
        }

        public BackstageViewControl BackstageView
        {
            get { return backstageView; }
        }

        public Control Workspace { get; set; }

        private void OnLookAndFeelStyleChanged(object sender, EventArgs e)
        {
            this.Appearance.BackColor = ActionsBarColor;
        }

        /// <summary>
        /// Folds a merged child's status bar items into this form's status bar; a child without a
        /// status bar changes nothing.
        /// </summary>
        private void OnRibbonMerge(object sender, RibbonMergeEventArgs e)
        {
            if (this.StatusBar != null)
            {
                if (e.MergedChild.StatusBar != null)
                    this.StatusBar.MergeStatusBar(e.MergedChild.StatusBar);
            }
        }

        /// <summary>
        /// Unmerges whatever was merged, whether or not the child had a status bar.
        /// </summary>
        private void OnRibbonUnMerge(object sender, RibbonMergeEventArgs e)
        {
            if (this.StatusBar != null)
                this.StatusBar.UnMergeStatusBar();
        }

        private void OnBackstageShown(object sender, EventArgs e)
        {
            // The event is copied to a local before the null test, so a handler removed between
            // the test and the call cannot cause a NullReferenceException.
            EventHandler handler = BackstageShown;
            if (handler != null)
                handler(sender, e);
        }

        private void OnBackstageHidden(object sender, EventArgs e)
        {
            EventHandler handler = BackstageHidden;
            if (handler != null)
                handler(sender, e);
        }

        private void OnBackstageMouseDown(object sender, MouseEventArgs e)
        {
            // Hit-tests the press; presses outside any item, or on items that are not tabs, pass
            // through untouched.
            BackstageViewItemViewInfo itemInfo = BackstageView.ViewInfo.GetItemByPoint(e.Location);
            if (itemInfo == null || (itemInfo.Item as BackstageViewTabItem) == null)
                return;

            EventHandler<BackstageItemSelectEventArgs> handler = BackstageItemSelecting;
            if (handler == null)
                return;

            // Handlers receive both the currently selected tab and the tab under the pointer.
            BackstageItemSelectEventArgs args = new BackstageItemSelectEventArgs(BackstageView.SelectedTab, itemInfo.Item as BackstageViewTabItem);
            handler(BackstageView, args);
            if (!args.Cancel)
                return;

            // Marking the mouse args as handled stops the backstage from acting on the press, so
            // the selected tab stays as it was.
            DXMouseEventArgs.GetMouseArgs(e).Handled = true;
        }

        private void OnBackstageItemClick(object sender, BackstageViewItemEventArgs e)
        {
            EventHandler<BackstageViewItemEventArgs> handler = BackstageItemClick;
            if (handler != null)
                handler(sender, e);
        }

        /// <summary>
        /// Returns true only if a subscriber set Cancel, and false when there are no subscribers.
        /// With several subscribers they share one args object, so the last one to write Cancel
        /// decides.
        /// </summary>
        private bool RaiseCancelable(EventHandler<CancelEventArgs> handler)
        {
            if (handler == null)
                return false;
            CancelEventArgs args = new CancelEventArgs(false);
            handler(this, args);
            return args.Cancel;
        }

        private void RaiseNotification(EventHandler handler)
        {
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        protected override void WndProc(ref Message m)
        {
            // Messages other than system commands go straight to the base form.
            if (m.Msg != WM_SYSCOMMAND)
            {
                base.WndProc(ref m);
                return;
            }

            bool cancel = false;
            // Windows uses the low four bits of a system command's wParam internally, so they are
            // masked off before comparing; for example 0xF032, sent on a caption double-click,
            // masks to 0xF030, which is SC_MAXIMIZE. Other commands, such as move or close, raise
            // nothing and still reach the base.
            int command = m.WParam.ToInt32() & SC_MASK;
            if (command == SC_MINIMIZE)
                cancel = RaiseCancelable(Minimizing);
            else if (command == SC_MAXIMIZE)
                cancel = RaiseCancelable(Maximizing);
            else if (command == SC_RESTORE)
                cancel = RaiseCancelable(Restoring);

            // A cancelled command never reaches the base, so the window state does not change and
            // no after-event is raised.
            if (cancel)
                return;

            // The after-events are raised once the base has processed the message, so handlers see
            // the new window state; the command is read again from the message at that point.
            base.WndProc(ref m);
            if (m.Msg != WM_SYSCOMMAND)
                return;

            command = m.WParam.ToInt32() & SC_MASK;
            if (command == SC_MINIMIZE)
                RaiseNotification(Minimized);
            else if (command == SC_MAXIMIZE)
                RaiseNotification(Maximized);
            else if (command == SC_RESTORE)
                RaiseNotification(Restored);
        }

        /// <summary>
        /// If a subscriber sets Handled, the key is consumed and true is returned. Otherwise the
        /// base receives args.KeyData instead of the original keyData, so whatever value the args
        /// carry after the handlers run is what the base sees.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            EventHandler<CommandKeyEventArgs> handler = CommandKey;
            if (handler != null)
            {
                CommandKeyEventArgs args = new CommandKeyEventArgs(ref msg, keyData);
                handler(this, args);
                if (args.Handled)
                    return true;
                return base.ProcessCmdKey(ref msg, args.KeyData);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A new delegate still removes the original subscription, because delegate
                // equality compares target and method.
                UserLookAndFeel.Default.StyleChanged -= new EventHandler(OnLookAndFeelStyleChanged);
                if (barAndDockingController != null)
                {
                    barAndDockingController.Dispose();
                    barAndDockingController = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Ribbon control that keeps the docking application, rejecting null. Its CreateViewInfo
        /// override makes the ribbon use CustomRibbonViewInfo for its view info.
        /// </summary>
        private sealed class CustomRibbonControl : RibbonControl
        {
            private readonly DockingApplication dockingApplication;

            public CustomRibbonControl(DockingApplication dockingApplication)
            {
                if (dockingApplication == null)
                    throw new ArgumentNullException(nameof(dockingApplication));
                this.dockingApplication = dockingApplication;
            }

            public DockingApplication DockingApplication
            {
                get { return dockingApplication; }
            }

            protected override RibbonViewInfo CreateViewInfo()
            {
                return new CustomRibbonViewInfo(this);
            }
        }

        /// <summary>
        /// View info returned by CustomRibbonControl.CreateViewInfo; its constructor only passes
        /// the ribbon on to the base RibbonViewInfo.
        /// </summary>
        private sealed class CustomRibbonViewInfo : RibbonViewInfo
        {
            private int customValue;

            public CustomRibbonViewInfo(CustomRibbonControl ribbon)
                : base(ribbon)
            {
            }
        }
    }
}
