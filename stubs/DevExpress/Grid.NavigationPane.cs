// Stand-in for DevExpress: grid, column and filter options, filter control and editor flags, and the navigation pane's options, pages and button appearances.
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridOptionsHint
    {
        public bool ShowPreviewHints { get; set; }
    }

    public partial class GridOptionsSelection
    {
        /// <summary>
        /// Defaults to false in this stub, unlike DevExpress, where the focused row is painted with
        /// its own appearance by default.
        /// </summary>
        public bool EnableAppearanceFocusedRow { get; set; }
        public bool InvertSelection { get; set; }
    }

    public partial class GridOptionsView
    {
        public bool EnableAppearanceEvenRow { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool ShowGroupedColumns { get; set; }
        public bool ShowViewCaption { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public partial class OptionsColumn
    {
        public DevExpress.Utils.DefaultBoolean ImmediateUpdateRowPosition { get; set; }
    }

    public partial class OptionsColumnFilter
    {
        public bool ImmediateUpdateAutoFilter { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    public partial class FilterControl
    {
        public bool AllowCreateDefaultClause { get; set; }
        public bool ShowGroupCommandsIcon { get; set; }
        public bool ShowOperandTypeIcon { get; set; }
    }
}

namespace DevExpress.XtraEditors.Filtering
{
    public abstract partial class FilterColumn
    {
        public void SetColumnCaption(string caption) { ColumnCaption = caption; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemTextEdit
    {
        public Utils.FormatInfo EditFormat { get; } = new Utils.FormatInfo();
    }

    public partial class RepositoryItemRatingControl
    {
        public bool AllowHover { get; set; }
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    using DevExpress.Utils;

    public partial class ButtonsPanelControlAppearance
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
    }
}

namespace DevExpress.XtraBars.Navigation
{
    using DevExpress.Utils;
    using DevExpress.Utils.Animation;

    public partial class NavigationPaneOptions
    {
        public int ExpandedWidth { get; set; }
    }

    public partial class NavigationPageProperties
    {
        public bool ShowCollapseButton { get; set; }
        public bool ShowExpandButton { get; set; }
        public bool AllowBorderColorBlending { get; set; }
        public bool ShowPageHeaderButtons { get; set; }
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
    }

    public partial class NavigationPage
    {
        public string PageText { get; set; }
    }

    public partial class NavigationPane
    {
        public bool AllowHtmlDraw { get; set; }
        public bool AllowResize { get; set; }
        public bool ShowToolTips { get; set; }
        public DefaultBoolean AllowTransitionAnimation { get; set; }
        public Orientation ItemOrientation { get; set; }
        public Transitions TransitionType { get; set; }
        public NavigationPaneOptions OptionsPane { get; } = new NavigationPaneOptions();
        public DevExpress.XtraBars.Docking2010.ButtonsPanelControlAppearance AppearanceButton { get; } = new DevExpress.XtraBars.Docking2010.ButtonsPanelControlAppearance();
    }
}
