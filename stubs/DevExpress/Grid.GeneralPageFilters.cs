// Stand-in for DevExpress: the view, find, column, band, filter-control and editor options, scroll settings and layout appearances the file manager's general page sets.
using System.Collections.Specialized;

namespace DevExpress.Utils
{
    public partial class AppearanceOptions
    {
        public bool UseTextOptions { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    using DevExpress.XtraEditors;

    public partial class ColumnViewOptionsFind
    {
        public bool AlwaysVisible { get; set; }
        public bool ClearFindOnClose { get; set; }
        public FindMode FindMode { get; set; }
        public bool HighlightFindResults { get; set; }
        public bool SearchInPreview { get; set; }
        public bool ShowFindButton { get; set; }
    }

    public abstract partial class ColumnView
    {
        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Views.Base;

    public partial class GridOptionsBehavior
    {
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public DefaultBoolean AllowPixelScrolling { get; set; }
        public bool AutoExpandAllGroups { get; set; }
        public bool FocusLeaveOnTab { get; set; }
        public bool ImmediateUpdateRowPosition { get; set; }
    }

    public partial class GridOptionsCustomization
    {
        public bool AllowBandMoving { get; set; }
        public bool AllowChangeBandParent { get; set; }
        public FilterControlAllowAggregateEditing AllowFilterAggregateEditing { get; set; }
        /// <summary>
        /// Defaults to false in this stub, unlike DevExpress, where users may group by columns by
        /// default.
        /// </summary>
        public bool AllowGroup { get; set; }
        public bool AllowQuickHideColumns { get; set; }
        public bool AllowRowSizing { get; set; }
    }

    public partial class GridOptionsHint
    {
        public bool ShowColumnHeaderHints { get; set; }
        public bool ShowFooterHints { get; set; }
    }

    public partial class GridOptionsMenu
    {
        /// <summary>
        /// Defaults to false in this stub, unlike DevExpress, where column header menus are enabled
        /// by default.
        /// </summary>
        public bool EnableColumnMenu { get; set; }
        public bool EnableFooterMenu { get; set; }
        public bool ShowAutoFilterRowItem { get; set; }
        public bool ShowGroupSummaryEditorItem { get; set; }
    }

    public partial class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool UseIndicatorForSelection { get; set; }
    }

    public partial class GridOptionsView
    {
        public bool AllowCellMerge { get; set; }
        public bool AllowGlyphSkinning { get; set; }
        public bool AllowHtmlDrawHeaders { get; set; }
        public GridAnimationType AnimationType { get; set; }
        /// <summary>
        /// Defaults to false in this stub, unlike DevExpress, where columns stretch to fill the
        /// view by default.
        /// </summary>
        public bool ColumnAutoWidth { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public GroupDrawMode GroupDrawMode { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowBands { get; set; }
        /// <summary>
        /// Defaults to false in this stub, unlike DevExpress, where column headers are shown by
        /// default.
        /// </summary>
        public bool ShowColumnHeaders { get; set; }
        public bool ShowDetailButtons { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowFooter { get; set; }
        public DefaultBoolean ShowHorizontalLines { get; set; }
        /// <summary>
        /// Defaults to false in this stub, unlike DevExpress, where the row indicator is shown by
        /// default.
        /// </summary>
        public bool ShowIndicator { get; set; }
        public DefaultBoolean ShowPreviewRowLines { get; set; }
        public DefaultBoolean ShowVerticalLines { get; set; }
    }

    public partial class GridView
    {
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsClipboard OptionsClipboard { get; } = new GridOptionsClipboard();
        public ScrollStyleFlags ScrollStyle { get; set; }
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; }
        public int RowSeparatorHeight { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    using DevExpress.Utils;

    public partial class OptionsColumn
    {
        public bool AllowIncrementalSearch { get; set; }
        public DefaultBoolean AllowMerge { get; set; }
        public bool AllowShowHide { get; set; }
        /// <summary>
        /// Defaults to false in this stub, unlike DevExpress, where users may resize columns by
        /// default.
        /// </summary>
        public bool AllowSize { get; set; }
        public bool FixedWidth { get; set; }
        public DefaultBoolean AllowHtmlDraw { get; set; }
    }

    public partial class OptionsColumnFilter
    {
        /// <summary>
        /// Defaults to false in this stub, unlike DevExpress, where a column takes part in the auto
        /// filter row by default.
        /// </summary>
        public bool AllowAutoFilter { get; set; }
        public DefaultBoolean AllowFilterModeChanging { get; set; }
    }

    public partial class GridColumn
    {
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public string UnboundExpression { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public partial class OptionsBand
    {
        public bool AllowHotTrack { get; set; }
    }

    public partial class GridBand
    {
        public OptionsBand OptionsBand { get; } = new OptionsBand();
    }
}

namespace DevExpress.XtraEditors
{
    public partial class FilterControl
    {
        public FilterControlAllowAggregateEditing AllowAggregateEditing { get; set; }
        public bool ShowDateTimeOperators { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;

    public partial class RepositoryItemButtonEdit
    {
        public TextEditStyles TextEditStyle { get; set; }
    }

    public partial class RepositoryItemPopupBase
    {
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
    }

    public partial class RepositoryItemSpinEdit
    {
        public SpinStyles SpinStyle { get; set; }
    }

    public partial class RepositoryItemGridLookUpEditBase
    {
        public bool AutoComplete { get; set; }
        public GridLookUpViewType PopupViewType { get; set; }
    }

    public partial class RepositoryItemColorPickEdit
    {
        public DefaultBoolean AllowGlyphSkinning { get; set; }
        public bool ShowAutomaticColor { get; set; }
        public bool ShowWebColors { get; set; }
        public bool StoreColorAsInteger { get; set; }
    }

    public partial class ColorDialogOptions
    {
        public bool AllowTransparency { get; set; }
        public ShowTabs ShowTabs { get; set; }
    }

    public partial class RepositoryItemPictureEdit
    {
        public bool ShowEditMenuItem { get; set; }
        public ExportMode ExportMode { get; set; }
    }

    public partial class RepositoryItemRatingControl
    {
        public RatingItemFillPrecision FillPrecision { get; set; }
        public System.Windows.Forms.Padding Padding { get; set; }
    }

    public partial class RepositoryItemTokenEdit
    {
        public DefaultBoolean DeleteTokenOnGlyphClick { get; set; }
        public TokenEditMode EditMode { get; set; }
        public char EditValueSeparatorChar { get; set; }
        public StringCollection Separators { get; } = new StringCollection();
        public bool ShowDropDown { get; set; }
        public TokenEditTokenPopupateMode TokenPopulateMode { get; set; }
    }
}

namespace DevExpress.XtraLayout
{
    public partial class LayoutControlGroup
    {
        public LayoutItemAppearance AppearanceGroup { get; } = new LayoutItemAppearance();
    }

    public partial class LayoutControlItem
    {
        public string CustomizationFormText { get; set; }
    }
}
