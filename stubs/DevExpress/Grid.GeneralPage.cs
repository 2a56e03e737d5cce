// Stand-in for DevExpress: the view, column, band, find-panel, appearance, layout-group and editor options, format info and style controller the file manager's pages set.
using System.Collections.ObjectModel;
using System.Drawing;

namespace DevExpress.Utils
{
    public partial class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
    }

    public partial class AppearanceOptions { }

    public partial class AppearanceObject
    {
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    using DevExpress.XtraEditors.Controls;

    public partial class BaseView
    {
        public BorderStyles BorderStyle { get; set; }
    }

    public partial class ColumnViewOptionsFind
    {
        public bool AllowFindPanel { get; set; }
        public string FindFilterColumns { get; set; }
        public bool ShowClearButton { get; set; }
        public bool ShowCloseButton { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Views.Base;

    public partial class GridOptionsBehavior
    {
        public DefaultBoolean AllowFixedGroups { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool AllowPartialRedrawOnScrolling { get; set; }
        /// <summary>
        /// Defaults to false in this stub; in DevExpress it defaults to true, so a view with no
        /// columns defined creates them from its data source.
        /// </summary>
        public bool AutoPopulateColumns { get; set; }
        public bool AutoSelectAllInEditor { get; set; }
        public bool AutoUpdateTotalSummary { get; set; }
        /// <summary>
        /// Defaults to false in this stub, unlike DevExpress, where a grid view is editable unless
        /// this is cleared.
        /// </summary>
        public bool Editable { get; set; }
        public GridEditingMode EditingMode { get; set; }
        public EditorShowMode EditorShowMode { get; set; }
        public bool KeepFocusedRowOnUpdate { get; set; }
        public bool KeepGroupExpandedOnSorting { get; set; }
        public bool ReadOnly { get; set; }
        public bool SmartVertScrollBar { get; set; }
        public bool SummariesIgnoreNullValues { get; set; }
    }

    public partial class GridOptionsClipboard
    {
        public DefaultBoolean AllowCopy { get; set; }
    }

    public partial class GridOptionsCustomization
    {
        public bool AllowBandResizing { get; set; }
        public bool AllowChangeColumnParent { get; set; }
        public bool AllowColumnMoving { get; set; }
        public bool AllowSort { get; set; }
    }

    public partial class GridOptionsHint
    {
        public bool ShowBandHeaderHints { get; set; }
        public bool ShowCellHints { get; set; }
        public bool ShowGroupHints { get; set; }
        public bool ShowRowHints { get; set; }
    }

    public partial class GridOptionsMenu
    {
        public bool EnableGroupPanelMenu { get; set; }
        public bool EnableGroupRowMenu { get; set; }
        public bool ShowConditionalFormattingItem { get; set; }
        public bool ShowDateTimeGroupIntervalItems { get; set; }
    }

    public partial class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; }
        public bool EnableAppearanceHideSelection { get; set; }
    }

    public partial class GridOptionsView
    {
        public bool AutoCalcPreviewLineCount { get; set; }
        public DefaultBoolean ColumnHeaderAutoHeight { get; set; }
        public GroupFooterShowMode GroupFooterShowMode { get; set; }
        public FilterButtonShowMode HeaderFilterButtonShowMode { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public bool ShowGroupExpandCollapseButtons { get; set; }
        public bool ShowPreview { get; set; }
        public WaitAnimationOptions WaitAnimationOptions { get; set; }
    }

    public partial class GridView
    {
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsHint OptionsHint { get; } = new GridOptionsHint();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
    }
}

namespace DevExpress.XtraGrid.Columns
{
    using DevExpress.Utils;

    public partial class OptionsColumn
    {
        /// <summary>
        /// Defaults to false in this stub, unlike DevExpress, where a column's cells can be edited
        /// by default.
        /// </summary>
        public bool AllowEdit { get; set; }
        public bool AllowFocus { get; set; }
        public DefaultBoolean AllowGroup { get; set; }
        public bool AllowMove { get; set; }
        public DefaultBoolean AllowSort { get; set; }
        public DefaultBoolean Printable { get; set; }
    }

    public partial class OptionsColumnFilter
    {
        /// <summary>
        /// Defaults to false in this stub, unlike DevExpress, where columns can be filtered by
        /// default.
        /// </summary>
        public bool AllowFilter { get; set; }
    }

    public partial class GridColumn
    {
        /// <summary>
        /// Starts at 0 in this stub, unlike DevExpress, where the default is -1, meaning the column
        /// is not grouped.
        /// </summary>
        public int GroupIndex { get; set; }
        public ColumnGroupInterval GroupInterval { get; set; }
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public partial class OptionsBand
    {
        public bool AllowMove { get; set; }
        public bool AllowPress { get; set; }
        public bool AllowSize { get; set; }
        public bool ShowInCustomizationForm { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// This stub interface declares no members, unlike DevExpress, whose style controller supplies
    /// shared appearance and look-and-feel settings to the editors bound to it.
    /// </summary>
    public interface IStyleController { }

    public partial class TextEdit
    {
        public IStyleController StyleController { get; set; }
    }

    public partial class TokenEdit
    {
        public IStyleController StyleController { get; set; }
    }

    public partial class RatingControl
    {
        public IStyleController StyleController { get; set; }
    }

    public partial class GridLookUpEdit
    {
        public IStyleController StyleController { get; set; }
    }

    public partial class PictureEdit
    {
        public new Controls.BorderStyles BorderStyle { get; set; }
    }

    public partial class FilterControl
    {
        public new Controls.BorderStyles BorderStyle { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;

    public partial class RepositoryItem
    {
        public string NullText { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
    }

    public partial class RepositoryItemCollection : Collection<RepositoryItem> { }

    public partial class RepositoryItemGridLookUpEditBase
    {
        public bool ImmediatePopup { get; set; }
        public bool ShowFooter { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
    }

    public partial class RepositoryItemPictureEdit
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ZoomingOperationMode ZoomingOperationMode { get; set; }
    }

    public partial class RepositoryItemTokenEdit
    {
        public XtraEditors.TokenEditAutoHeightMode AutoHeightMode { get; set; }
    }

    public partial class ColorDialogOptions
    {
        public ShowArrows ShowArrows { get; set; }
        public bool ShowMakeWebSafeButton { get; set; }
        public bool ShowPreview { get; set; }
    }

    public partial class RepositoryItemColorPickEdit
    {
        public DefaultBoolean ShowTooltipForTrimmedText { get; set; }
        public Color AutomaticColor { get; set; }
        public HorzAlignment ColorAlignment { get; set; }
        public ColorText ColorText { get; set; }
        public bool ShowCustomColors { get; set; }
        public ShowDropDown ShowDropDown { get; set; }
        public bool ShowMoreColorsButton { get; set; }
        public bool ShowSystemColors { get; set; }
        public bool ShowWebSafeColors { get; set; }
        public ColorDialogOptions ColorDialogOptions { get; } = new ColorDialogOptions();
    }
}

namespace DevExpress.XtraLayout
{
    public partial class LayoutControl : DevExpress.XtraEditors.IStyleController
    {
        public LayoutControlGroup AddGroup() { return Root.AddGroup(); }
    }

    public partial class LayoutControlGroup
    {
        public string CustomizationFormText { get; set; }
    }
}
