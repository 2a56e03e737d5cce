// Stand-in for DevExpress: the file grid's tool tips, wait form and view updates, and the values page's grid control, menu item hints, appearance options and button panel.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public partial class ToolTipControllerGetActiveObjectInfoEventArgs
    {
        public ToolTipControlInfo Info { get; set; }
    }

    public partial class ToolTipControlInfo
    {
        public object Object { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public Point ToolTipPosition { get; set; }
        public bool ImmediateToolTip { get; set; }
        public bool HideHintOnMouseMove { get; set; }
        public SuperToolTip SuperTip { get; set; } = new SuperToolTip();
    }

    public partial class ToolTipItem
    {
        public string Text { get; set; }
        public Image Image { get; set; }
    }

    public partial class ToolTipTitleItem : ToolTipItem { }

    public partial class SuperToolTip
    {
        public int MaxWidth { get; set; }
        public List<ToolTipItem> Items { get; } = new List<ToolTipItem>();

        public void Setup(SuperToolTipSetupArgs args)
        {
            Items.Clear();
            Items.Add(args.Title);
            Items.Add(args.Contents);
        }
    }

    public partial class SuperToolTipSetupArgs
    {
        public ToolTipTitleItem Title { get; } = new ToolTipTitleItem();
        public ToolTipItem Contents { get; } = new ToolTipItem();
        public DefaultBoolean AllowHtmlText { get; set; }
        public bool ShowFooterSeparator { get; set; }
    }

    public partial class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
    }
}

namespace DevExpress.Utils.Menu
{
    public partial class DXMenuItem
    {
        public string Hint { get; set; }
    }
}

namespace DevExpress.XtraWaitForm
{
    public partial class WaitForm : Form
    {
        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            Size = new Size(160, 48);
        }
    }
}

namespace DevExpress.XtraSplashScreen
{
    public partial class SplashScreenManager
    {
        private readonly UserControl parentControl;
        private readonly Type splashFormType;
        private Form waitForm;

        /// <summary>
        /// The fade-in, fade-out and parent-type arguments are dropped in this stub; DevExpress
        /// uses the fade flags to animate the wait form as it appears and closes.
        /// </summary>
        public SplashScreenManager(UserControl parentControl, Type splashFormType, bool useFadeIn, bool useFadeOut, ParentType parentType)
        {
            this.parentControl = parentControl;
            this.splashFormType = splashFormType;
        }

        /// <summary>
        /// This stub creates and shows the form on the calling thread, unlike DevExpress, which
        /// runs a wait form on a thread of its own so it keeps painting while the caller is busy.
        /// </summary>
        public void ShowWaitForm()
        {
            CloseWaitForm();
            waitForm = (Form)Activator.CreateInstance(splashFormType);
            Rectangle bounds = parentControl.RectangleToScreen(parentControl.ClientRectangle);
            waitForm.Location = new Point(bounds.X + (bounds.Width - waitForm.Width) / 2, bounds.Y + (bounds.Height - waitForm.Height) / 2);
            waitForm.Show(parentControl.FindForm());
            waitForm.Update();
        }

        public void CloseWaitForm()
        {
            if (waitForm == null)
                return;
            waitForm.Close();
            waitForm.Dispose();
            waitForm = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                CloseWaitForm();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraGrid
{
    using DevExpress.Utils;

    public partial class GridControl
    {
        public DefaultBoolean UseDirectXPaint { get; set; }
        public bool UseEmbeddedNavigator { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridOptionsView
    {
        /// <summary>
        /// Defaults to false in this stub, unlike DevExpress, where a grid view shows its group
        /// panel unless this is cleared.
        /// </summary>
        public bool ShowGroupPanel { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract partial class BaseView
    {
        private int updateCount;

        public void BeginUpdate()
        {
            updateCount++;
        }

        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0)
                GridControl?.RefreshSurface();
        }
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    public partial class BaseButtonCollection
    {
        public new bool Add(IBaseButton button)
        {
            base.Add(button);
            return Contains(button);
        }
    }

    public partial class WindowsUIButton
    {
        public event EventHandler Click;

        internal void PerformClick() { Click?.Invoke(this, EventArgs.Empty); }
    }

    public partial class WindowsUIButtonPanel
    {
        private bool forwardsButtonClicks;

        public ButtonsPanelControlAppearance AppearanceButton { get; } = new ButtonsPanelControlAppearance();
        public bool AllowGlyphSkinning { get; set; }
        public bool AllowHtmlDraw { get; set; }
        public bool EnableImageTransparency { get; set; }
        public ContentAlignment ContentAlignment { get; set; }
        public Orientation Orientation { get; set; }
        public bool ShowToolTips { get; set; }
        public bool UseButtonBackgroundImages { get; set; }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (forwardsButtonClicks)
                return;
            forwardsButtonClicks = true;
            ButtonClick += (sender, args) => (args.Button as WindowsUIButton)?.PerformClick();
        }
    }
}
