// Stand-in for DevExpress: the ribbon form, ribbon control with its pages and groups, quick access toolbar, status bar and backstage view, built on Windows Forms.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon.ViewInfo;

namespace DevExpress.XtraEditors
{
    public enum FormBorderEffect { Default, None, Shadow, Glow }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonMdiMergeStyle { Default, Always, OnlyWhenMaximized, Never }
    public enum ShowPageHeadersMode { Default, Show, Hide, ShowOnMultiplePages }
    public enum ItemHorizontalAlignment { Default, Left, Right }
    public enum BackstageViewPaintStyle { Default, Flat, Skin }
    public enum BackstageViewStyle { Default, Office2010, Office2013 }
    public enum BackstageViewShowRibbonItems { Default, None, All }
    public enum RibbonControlStyle { Default, Office2010 }
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below }

    public partial class RibbonForm : Form
    {
        private RibbonControl ribbon;
        private RibbonStatusBar statusBar;

        public RibbonForm() { Appearance = new AppearanceObject(this); }

        public AppearanceObject Appearance { get; }
        public XtraEditors.FormBorderEffect FormBorderEffect { get; set; }

        public RibbonControl Ribbon
        {
            get { return ribbon; }
            set { ribbon = value; if (value != null) value.Dock = DockStyle.Top; }
        }

        public RibbonStatusBar StatusBar
        {
            get { return statusBar; }
            set { statusBar = value; if (value != null) value.Dock = DockStyle.Bottom; }
        }

        public partial class AppearanceObject
        {
            private readonly Form form;
            public AppearanceObject(Form form) { this.form = form; }
            public Color BackColor { get { return form.BackColor; } set { if (!value.IsEmpty) form.BackColor = value; } }
            public Color ForeColor { get { return form.ForeColor; } set { form.ForeColor = value; } }
        }
    }

    public delegate void RibbonMergeEventHandler(object sender, RibbonMergeEventArgs e);

    public partial class RibbonMergeEventArgs : EventArgs
    {
        public RibbonMergeEventArgs(RibbonControl mergedChild) { MergedChild = mergedChild; }
        public RibbonControl MergedChild { get; }
    }

    public partial class RibbonPage
    {
        public string Text { get; set; }
        public List<RibbonPageGroup> Groups { get; } = new List<RibbonPageGroup>();
    }

    public partial class RibbonPageGroup
    {
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    public partial class RibbonControl : Panel, System.ComponentModel.ISupportInitialize
    {
        private readonly FlowLayoutPanel itemPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true };
        private RibbonViewInfo viewInfo;
        private Control applicationButtonDropDownControl;
        private Button applicationButton;

        public RibbonControl()
        {
            Height = 96;
            Dock = DockStyle.Top;
            Controls.Add(itemPanel);
        }

        public BarAndDockingController Controller { get; set; }
        public Control ApplicationButtonDropDownControl
        {
            get { return applicationButtonDropDownControl; }
            set
            {
                applicationButtonDropDownControl = value;
                if (applicationButton == null)
                {
                    applicationButton = new Button { Text = "File", AutoSize = true };
                    applicationButton.Click += (sender, e) => ShowApplicationDropDown();
                    itemPanel.Controls.Add(applicationButton);
                    itemPanel.Controls.SetChildIndex(applicationButton, 0);
                }
            }
        }

        public void ShowApplicationDropDown()
        {
            if (applicationButtonDropDownControl is BackstageViewControl backstage)
            {
                if (backstage.Parent == null)
                    FindForm()?.Controls.Add(backstage);
                if (backstage.Visible)
                    backstage.Hide();
                else
                    backstage.Show();
            }
        }
        public RibbonStatusBar StatusBar { get; set; }
        public List<BarItem> Items { get; } = new List<BarItem>();
        public List<RibbonPage> Pages { get; } = new List<RibbonPage>();
        public BarItem ExpandCollapseItem { get; } = new BarButtonItem();
        public RibbonControlStyle RibbonStyle { get; set; }
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public RibbonControl MergedRibbon { get; private set; }
        public RibbonViewInfo ViewInfo { get { return viewInfo ??= CreateViewInfo(); } }
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        /// <summary>
        /// From here to DrawGroupCaptions each setting is only stored; none is read by this stub,
        /// while DevExpress applies them to the ribbon's look and behaviour.
        /// </summary>
        public RibbonMdiMergeStyle MdiMergeStyle { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public DevExpress.Utils.DefaultBoolean ShowApplicationButton { get; set; }
        public DevExpress.Utils.DefaultBoolean ShowExpandCollapseButton { get; set; }
        public DevExpress.Utils.DefaultBoolean ShowDisplayOptionsMenuButton { get; set; }
        public DevExpress.Utils.DefaultBoolean ShowFullScreenButton { get; set; }
        public bool AllowKeyTips { get; set; }
        public bool AllowCustomization { get; set; }
        public bool AllowTrimPageText { get; set; }
        public bool AllowMinimizeRibbon { get; set; }
        public bool AllowMdiChildButtons { get; set; }
        public bool AllowGlyphSkinning { get; set; }
        public bool AllowHtmlText { get; set; }
        public bool AutoSizeItems { get; set; }
        public bool ShowCategoryInCaption { get; set; }
        public bool ShowItemCaptionsInPageHeader { get; set; }
        public bool ShowItemCaptionsInQAT { get; set; }
        public bool ShowQatLocationSelector { get; set; }
        public bool ShowSearchItem { get; set; }
        public bool ShowMoreCommandsButton { get; set; }
        public bool Minimized { get; set; }
        public bool DrawGroupsBorder { get; set; }
        public bool DrawGroupCaptions { get; set; }

        public event RibbonMergeEventHandler Merge;
        public event RibbonMergeEventHandler UnMerge;

        protected virtual RibbonViewInfo CreateViewInfo() { return new RibbonViewInfo(this); }

        void System.ComponentModel.ISupportInitialize.BeginInit() { }

        void System.ComponentModel.ISupportInitialize.EndInit() { }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // The links of every page's groups become one flat row of buttons, built once when the
            // control is created, so there are no page headers and links added later never appear;
            // DevExpress shows page tabs and only the selected page's groups.
            foreach (BarItem item in Pages.SelectMany(page => page.Groups).SelectMany(group => group.ItemLinks))
            {
                if (item.Visibility == BarItemVisibility.Never)
                    continue;
                Button button = new Button { Text = item.Caption, AutoSize = true };
                button.Click += (sender, e) => item.PerformClick();
                itemPanel.Controls.Add(button);
            }
        }

        public void ForceInitialize() { viewInfo = CreateViewInfo(); }

        public void MergeRibbon(RibbonControl child)
        {
            // Only the child is recorded and Merge raised; the child's pages and items are not
            // added to this ribbon, unlike DevExpress, which merges them in.
            MergedRibbon = child;
            Merge?.Invoke(this, new RibbonMergeEventArgs(child));
        }

        public void UnMergeRibbon()
        {
            RibbonControl child = MergedRibbon;
            MergedRibbon = null;
            UnMerge?.Invoke(this, new RibbonMergeEventArgs(child));
        }
    }

    public partial class RibbonQuickAccessToolbar
    {
        public Icon Icon { get; set; }
        public bool ShowCustomizeItem { get; set; }
        public bool ShowBelowRibbon { get; set; }
    }

    public partial class RibbonStatusBar : StatusStrip
    {
        private readonly List<ToolStripItem> mergedItems = new List<ToolStripItem>();
        private RibbonControl ribbon;

        public RibbonControl Ribbon
        {
            get { return ribbon; }
            set { ribbon = value; if (value != null) value.StatusBar = this; }
        }

        public void MergeStatusBar(RibbonStatusBar child)
        {
            UnMergeStatusBar();
            foreach (ToolStripItem item in child.Items)
            {
                // Only each item's text is copied, into a new label, so images and click handlers
                // are lost and later changes to the child's items are not shown, whereas
                // DevExpress merges the child's own items.
                ToolStripItem copy = new ToolStripStatusLabel(item.Text);
                mergedItems.Add(copy);
                Items.Add(copy);
            }
        }

        public void UnMergeStatusBar()
        {
            foreach (ToolStripItem item in mergedItems)
                Items.Remove(item);
            mergedItems.Clear();
        }
    }

    public delegate void BackstageViewItemEventHandler(object sender, BackstageViewItemEventArgs e);

    public partial class BackstageViewItemEventArgs : EventArgs
    {
        public BackstageViewItemEventArgs(BackstageViewItem item) { Item = item; }
        public BackstageViewItem Item { get; }
    }

    public partial class BackstageViewItem
    {
        public string Caption { get; set; }
        public ItemHorizontalAlignment Alignment { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public BackstageViewControl Owner { get; internal set; }
    }

    public partial class BackstageViewTabItem : BackstageViewItem { }

    public partial class BackstageViewButtonItem : BackstageViewItem
    {
        public event BackstageViewItemEventHandler ItemClick;

        public void PerformClick()
        {
            ItemClick?.Invoke(this, new BackstageViewItemEventArgs(this));
            Owner?.RaiseItemClick(this);
        }
    }

    public partial class BackstageViewControl : Panel
    {
        private readonly List<BackstageViewItem> items = new List<BackstageViewItem>();
        private readonly FlowLayoutPanel itemPanel = new FlowLayoutPanel { Dock = DockStyle.Left, FlowDirection = FlowDirection.TopDown, Width = 160 };

        public BackstageViewControl()
        {
            Visible = false;
            Dock = DockStyle.Fill;
            Controls.Add(itemPanel);
            ViewInfo = new BackstageViewInfo(this);
        }

        public BarAndDockingController Controller { get; set; }
        public bool AllowGlyphSkinning { get; set; }
        public bool VisibleInDesignTime { get; set; }
        public BackstageViewPaintStyle PaintStyle { get; set; }
        public BackstageViewStyle Style { get; set; }
        public BackstageViewShowRibbonItems ShowRibbonItems { get; set; }
        public BackstageViewTabItem SelectedTab { get; set; }
        public BackstageViewInfo ViewInfo { get; }
        public IReadOnlyList<BackstageViewItem> Items { get { return items; } }

        public event BackstageViewItemEventHandler ItemClick;
        public event EventHandler Shown;
        public event EventHandler Hidden;

        public void AddItem(BackstageViewItem item)
        {
            item.Owner = this;
            items.Add(item);
            // The button takes Caption, Visible and Enabled only once, so changing them on the
            // item afterwards is not shown, unlike DevExpress, which reflects such changes.
            Button button = new Button { Text = item.Caption, Width = 150, Tag = item, Visible = item.Visible, Enabled = item.Enabled };
            button.Click += (sender, e) => OnItemButtonClick(item);
            itemPanel.Controls.Add(button);
        }

        public new void Show()
        {
            Visible = true;
            BringToFront();
            Shown?.Invoke(this, EventArgs.Empty);
        }

        public new void Hide()
        {
            Visible = false;
            Hidden?.Invoke(this, EventArgs.Empty);
        }

        private void OnItemButtonClick(BackstageViewItem item)
        {
            // A tab item only becomes SelectedTab; no tab content is shown, while DevExpress
            // displays the selected tab's content.
            if (item is BackstageViewButtonItem button)
                button.PerformClick();
            else if (item is BackstageViewTabItem tab)
                SelectedTab = tab;
        }

        internal void RaiseItemClick(BackstageViewItem item)
        {
            ItemClick?.Invoke(this, new BackstageViewItemEventArgs(item));
        }

        internal Control ControlOf(BackstageViewItem item)
        {
            return itemPanel.Controls.Cast<Control>().FirstOrDefault(control => control.Tag == item);
        }
    }
}

namespace DevExpress.XtraBars.Ribbon.ViewInfo
{
    public partial class RibbonViewInfo
    {
        public RibbonViewInfo(RibbonControl ribbon) { Ribbon = ribbon; }
        public RibbonControl Ribbon { get; }
    }

    public partial class BackstageViewItemViewInfo
    {
        public BackstageViewItemViewInfo(BackstageViewItem item) { Item = item; }
        public BackstageViewItem Item { get; }
    }

    public partial class BackstageViewInfo
    {
        private readonly BackstageViewControl owner;
        public BackstageViewInfo(BackstageViewControl owner) { this.owner = owner; }

        public BackstageViewItemViewInfo GetItemByPoint(System.Drawing.Point point)
        {
            foreach (BackstageViewItem item in owner.Items)
            {
                Control control = owner.ControlOf(item);
                if (control != null && control.Bounds.Contains(point))
                    return new BackstageViewItemViewInfo(item);
            }
            return null;
        }
    }
}
