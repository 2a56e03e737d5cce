/*
 * Wraps single DevExpress grid member accesses in static helper classes, so a banded grid, its
 * columns and bands can be set up through plain method calls. Getters return the view's option
 * objects, column options, header appearance, sort list or band list, and the matching setters
 * then write one property on that object. Binders attach event handlers, factories create columns
 * and AdvBandedGridView instances, and a reflection chain resolves a Type, finds a PropertyInfo
 * and sets it on a target. Most classes expose Invoke and Apply with identical bodies, so either
 * name can be called. No class has fields, so no state is shared between calls.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace App.Grids
{
    /// <summary>
    /// GridOptionsBehavior is a class, so the getter hands back the view's own options object
    /// rather than a copy. Passing it to AllowAddRowsSetter, AutoExpandAllGroupsSetter,
    /// FocusLeaveOnTabSetter and the other behavior setters therefore changes the view directly.
    /// </summary>
    internal static class OptionsBehaviorGetter
    {
        internal static GridOptionsBehavior Invoke(GridView view) { return view.OptionsBehavior; }
        internal static GridOptionsBehavior Apply(GridView view) { return view.OptionsBehavior; }
    }

    /// <summary>
    /// Returns the view's clipboard options by reference, so settings changed on the result control
    /// what the view's copy operations put on the clipboard.
    /// </summary>
    internal static class StateHolder28
    {
        internal static GridOptionsClipboard Invoke(GridView view) { return view.OptionsClipboard; }
        internal static GridOptionsClipboard Apply(GridView view) { return view.OptionsClipboard; }
    }

    /// <summary>
    /// The ColumnViewOptionsFind object returned here is the input for AlwaysVisibleSetter,
    /// ClearFindOnCloseSetter, HighlightFindResultsSetter, SingletonHolder14, SearchInPreviewSetter
    /// and SingletonHolder09, which all take this type.
    /// </summary>
    internal static class StateHolder83
    {
        internal static ColumnViewOptionsFind Invoke(ColumnView view) { return view.OptionsFind; }
        internal static ColumnViewOptionsFind Apply(ColumnView view) { return view.OptionsFind; }
    }

    /// <summary>
    /// SortInfo is ordered, and an entry's position is its sort priority. An entry added later
    /// through SortInfoAdder sorts only within rows that tie on the earlier entries.
    /// </summary>
    internal static class StateHolder117
    {
        internal static GridColumnSortInfoCollection Invoke(ColumnView view) { return view.SortInfo; }
        internal static GridColumnSortInfoCollection Apply(ColumnView view) { return view.SortInfo; }
    }

    /// <summary>
    /// Bands exists only on BandedGridView and its subclasses such as AdvBandedGridView, so a plain
    /// GridView argument does not compile here.
    /// </summary>
    internal static class ServiceHolder86
    {
        internal static GridBandCollection Invoke(BandedGridView view) { return view.Bands; }
        internal static GridBandCollection Apply(BandedGridView view) { return view.Bands; }
    }

    /// <summary>
    /// ScrollStyleFlags is a flags enum, so several styles can be combined with the bitwise or
    /// operator before this single assignment.
    /// </summary>
    internal static class ScrollStyleSetter
    {
        internal static void Invoke(GridView view, ScrollStyleFlags value) { view.ScrollStyle = value; }
        internal static void Apply(GridView view, ScrollStyleFlags value) { view.ScrollStyle = value; }
    }

    /// <summary>
    /// Sets horizontal scroll bar visibility. ScrollVisibility.Auto shows the bar only while the
    /// columns are wider than the view.
    /// </summary>
    internal static class StateHolder26
    {
        internal static void Invoke(GridView view, ScrollVisibility value) { view.HorzScrollVisibility = value; }
        internal static void Apply(GridView view, ScrollVisibility value) { view.HorzScrollVisibility = value; }
    }

    internal static class ScrollVisibilitySetter
    {
        internal static void Invoke(GridView view, ScrollVisibility value) { view.VertScrollVisibility = value; }
        internal static void Apply(GridView view, ScrollVisibility value) { view.VertScrollVisibility = value; }
    }

    /// <summary>
    /// The value is the height in pixels of the gap drawn between data rows, so zero leaves rows
    /// touching.
    /// </summary>
    internal static class RowSeparatorHeightSetter
    {
        internal static void Invoke(GridView view, int value) { view.RowSeparatorHeight = value; }
        internal static void Apply(GridView view, int value) { view.RowSeparatorHeight = value; }
    }

    /// <summary>
    /// Subscribes with +=, so binding the same handler twice makes it run twice per row, and none
    /// of these binders unsubscribes. The handler supplies a row's preview text by writing the
    /// event arguments' PreviewText.
    /// </summary>
    internal static class InstanceHolder52
    {
        internal static void Invoke(GridView view, CalcPreviewTextEventHandler handler) { view.CalcPreviewText += handler; }
        internal static void Apply(GridView view, CalcPreviewTextEventHandler handler) { view.CalcPreviewText += handler; }
    }

    /// <summary>
    /// The handler overrides a row's height by writing e.RowHeight. It runs as heights are
    /// computed, so it is called for many rows on each layout pass.
    /// </summary>
    internal static class CalcRowHeightBinder
    {
        internal static void Invoke(GridView view, RowHeightEventHandler handler) { view.CalcRowHeight += handler; }
        internal static void Apply(GridView view, RowHeightEventHandler handler) { view.CalcRowHeight += handler; }
    }

    /// <summary>
    /// RowCellStyle is raised while cells are drawn, once per visible cell on every repaint, so the
    /// handler should only adjust e.Appearance and stay cheap. A second binding doubles that work.
    /// </summary>
    internal static class RowCellStyleBinder
    {
        internal static void Invoke(GridView view, RowCellStyleEventHandler handler) { view.RowCellStyle += handler; }
        internal static void Apply(GridView view, RowCellStyleEventHandler handler) { view.RowCellStyle += handler; }
    }

    /// <summary>
    /// Accepts BaseView because MouseMove is declared there, so any grid view type can be passed.
    /// The MouseEventArgs carry coordinates in the view's client area, which is what the view's hit
    /// test expects.
    /// </summary>
    internal static class MouseMoveBinder
    {
        internal static void Invoke(BaseView view, MouseEventHandler handler) { view.MouseMove += handler; }
        internal static void Apply(BaseView view, MouseEventHandler handler) { view.MouseMove += handler; }
    }

    /// <summary>
    /// MouseLeave carries plain EventArgs with no position, so a handler can only reset hover state
    /// and cannot find out where the pointer went.
    /// </summary>
    internal static class SingletonHolder16
    {
        internal static void Invoke(BaseView view, EventHandler handler) { view.MouseLeave += handler; }
        internal static void Apply(BaseView view, EventHandler handler) { view.MouseLeave += handler; }
    }

    /// <summary>
    /// DefaultBoolean has three states. True and False force new-row entry on or off, while Default
    /// leaves the choice to the grid's other settings and the data source.
    /// </summary>
    internal static class AllowAddRowsSetter
    {
        internal static void Invoke(GridOptionsBehavior options, DefaultBoolean value) { options.AllowAddRows = value; }
        internal static void Apply(GridOptionsBehavior options, DefaultBoolean value) { options.AllowAddRows = value; }
    }

    /// <summary>
    /// Only Apply exists here. It targets a standalone FilterControl, while
    /// AllowFilterAggregateEditingSetter writes the same enum to a view's customization options for
    /// the filter editor the view opens.
    /// </summary>
    internal static class AllowAggregateEditingSetter
    {
        internal static void Apply(FilterControl control, FilterControlAllowAggregateEditing value) { control.AllowAggregateEditing = value; }
    }

    /// <summary>
    /// With true, groups open as soon as rows are grouped, so every data row is visible without
    /// expanding group rows by hand.
    /// </summary>
    internal static class AutoExpandAllGroupsSetter
    {
        internal static void Invoke(GridOptionsBehavior options, bool value) { options.AutoExpandAllGroups = value; }
        internal static void Apply(GridOptionsBehavior options, bool value) { options.AutoExpandAllGroups = value; }
    }

    internal static class ShowDateTimeOperatorsSetter
    {
        internal static void Apply(FilterControl control, bool value) { control.ShowDateTimeOperators = value; }
    }

    /// <summary>
    /// With true, Tab moves focus out of the grid to the next control instead of to the next cell.
    /// </summary>
    internal static class FocusLeaveOnTabSetter
    {
        internal static void Invoke(GridOptionsBehavior options, bool value) { options.FocusLeaveOnTab = value; }
        internal static void Apply(GridOptionsBehavior options, bool value) { options.FocusLeaveOnTab = value; }
    }

    /// <summary>
    /// A repository item is shared by every cell that uses it, so one SpinStyle assignment changes
    /// the spin buttons in all of those cells.
    /// </summary>
    internal static class SpinStyleSetter
    {
        internal static void Apply(RepositoryItemSpinEdit properties, SpinStyles value) { properties.SpinStyle = value; }
    }

    internal static class AllowFilterAggregateEditingSetter
    {
        internal static void Invoke(GridOptionsCustomization options, FilterControlAllowAggregateEditing value) { options.AllowFilterAggregateEditing = value; }
        internal static void Apply(GridOptionsCustomization options, FilterControlAllowAggregateEditing value) { options.AllowFilterAggregateEditing = value; }
    }

    /// <summary>
    /// ItemCount is the number of rating symbols drawn. For example, 5 shows five symbols in every
    /// cell using this repository item.
    /// </summary>
    internal static class ItemCountSetter
    {
        internal static void Apply(RepositoryItemRatingControl properties, int value) { properties.ItemCount = value; }
    }

    /// <summary>
    /// With false, the user cannot drag headers into the group panel. Grouping applied in code
    /// through SortInfo still takes effect.
    /// </summary>
    internal static class AllowGroupSetter
    {
        internal static void Invoke(GridOptionsCustomization options, bool value) { options.AllowGroup = value; }
        internal static void Apply(GridOptionsCustomization options, bool value) { options.AllowGroup = value; }
    }

    /// <summary>
    /// AlwaysVisible true keeps the find panel open. ClearFindOnCloseSetter then only matters when
    /// the panel can be closed, that is when this is false.
    /// </summary>
    internal static class AlwaysVisibleSetter
    {
        internal static void Invoke(ColumnViewOptionsFind options, bool value) { options.AlwaysVisible = value; }
        internal static void Apply(ColumnViewOptionsFind options, bool value) { options.AlwaysVisible = value; }
    }

    internal static class ClearFindOnCloseSetter
    {
        internal static void Invoke(ColumnViewOptionsFind options, bool value) { options.ClearFindOnClose = value; }
        internal static void Apply(ColumnViewOptionsFind options, bool value) { options.ClearFindOnClose = value; }
    }

    internal static class HighlightFindResultsSetter
    {
        internal static void Invoke(ColumnViewOptionsFind options, bool value) { options.HighlightFindResults = value; }
        internal static void Apply(ColumnViewOptionsFind options, bool value) { options.HighlightFindResults = value; }
    }

    internal static class ShowPreviewHintsSetter
    {
        internal static void Invoke(GridOptionsHint options, bool value) { options.ShowPreviewHints = value; }
        internal static void Apply(GridOptionsHint options, bool value) { options.ShowPreviewHints = value; }
    }

    /// <summary>
    /// With false, the focused row is drawn like other rows, so only the focused cell stands out.
    /// </summary>
    internal static class EnableAppearanceFocusedRowSetter
    {
        internal static void Invoke(GridOptionsSelection options, bool value) { options.EnableAppearanceFocusedRow = value; }
        internal static void Apply(GridOptionsSelection options, bool value) { options.EnableAppearanceFocusedRow = value; }
    }

    internal static class InvertSelectionSetter
    {
        internal static void Invoke(GridOptionsSelection options, bool value) { options.InvertSelection = value; }
        internal static void Apply(GridOptionsSelection options, bool value) { options.InvertSelection = value; }
    }

    /// <summary>
    /// Even-row appearance is applied only while this is true. Together with StateHolder01 for odd
    /// rows, it gives alternating row styles.
    /// </summary>
    internal static class EnableAppearanceEvenRowSetter
    {
        internal static void Invoke(GridOptionsView options, bool value) { options.EnableAppearanceEvenRow = value; }
        internal static void Apply(GridOptionsView options, bool value) { options.EnableAppearanceEvenRow = value; }
    }

    /// <summary>
    /// With true, row heights grow to fit content such as text wrapped through StateHolder27. A
    /// CalcRowHeight handler bound through CalcRowHeightBinder can still set heights itself.
    /// </summary>
    internal static class RowAutoHeightSetter
    {
        internal static void Invoke(GridOptionsView options, bool value) { options.RowAutoHeight = value; }
        internal static void Apply(GridOptionsView options, bool value) { options.RowAutoHeight = value; }
    }

    /// <summary>
    /// With true, a grouped column stays visible as a regular column as well as being shown in the
    /// group rows.
    /// </summary>
    internal static class ShowGroupedColumnsSetter
    {
        internal static void Invoke(GridOptionsView options, bool value) { options.ShowGroupedColumns = value; }
        internal static void Apply(GridOptionsView options, bool value) { options.ShowGroupedColumns = value; }
    }

    internal static class ShowViewCaptionSetter
    {
        internal static void Invoke(GridOptionsView options, bool value) { options.ShowViewCaption = value; }
        internal static void Apply(GridOptionsView options, bool value) { options.ShowViewCaption = value; }
    }

    /// <summary>
    /// Uses the same three-state DefaultBoolean as AllowAddRowsSetter, here deciding whether users
    /// can delete rows.
    /// </summary>
    internal static class ServiceHolder90
    {
        internal static void Invoke(GridOptionsBehavior options, DefaultBoolean value) { options.AllowDeleteRows = value; }
        internal static void Apply(GridOptionsBehavior options, DefaultBoolean value) { options.AllowDeleteRows = value; }
    }

    internal static class AllowPixelScrollingSetter
    {
        internal static void Invoke(GridOptionsBehavior options, DefaultBoolean value) { options.AllowPixelScrolling = value; }
        internal static void Apply(GridOptionsBehavior options, DefaultBoolean value) { options.AllowPixelScrolling = value; }
    }

    /// <summary>
    /// With true, an edited row moves to its new sorted or filtered position as soon as its value
    /// is saved, rather than staying put until later.
    /// </summary>
    internal static class ServiceHolder22
    {
        internal static void Invoke(GridOptionsBehavior options, bool value) { options.ImmediateUpdateRowPosition = value; }
        internal static void Apply(GridOptionsBehavior options, bool value) { options.ImmediateUpdateRowPosition = value; }
    }

    /// <summary>
    /// Band moving and ServiceHolder110's parent changing apply only to banded views, whose
    /// customization options carry these flags.
    /// </summary>
    internal static class ServiceHolder123
    {
        internal static void Invoke(GridOptionsCustomization options, bool value) { options.AllowBandMoving = value; }
        internal static void Apply(GridOptionsCustomization options, bool value) { options.AllowBandMoving = value; }
    }

    internal static class ServiceHolder110
    {
        internal static void Invoke(GridOptionsCustomization options, bool value) { options.AllowChangeBandParent = value; }
        internal static void Apply(GridOptionsCustomization options, bool value) { options.AllowChangeBandParent = value; }
    }

    internal static class AllowQuickHideColumnsSetter
    {
        internal static void Invoke(GridOptionsCustomization options, bool value) { options.AllowQuickHideColumns = value; }
        internal static void Apply(GridOptionsCustomization options, bool value) { options.AllowQuickHideColumns = value; }
    }

    internal static class StateHolder12
    {
        internal static void Invoke(GridOptionsCustomization options, bool value) { options.AllowRowSizing = value; }
        internal static void Apply(GridOptionsCustomization options, bool value) { options.AllowRowSizing = value; }
    }

    /// <summary>
    /// FindMode picks when the find panel searches: FindMode.Always searches as the user types, and
    /// FindMode.FindClick waits for the find button or Enter.
    /// </summary>
    internal static class SingletonHolder14
    {
        internal static void Invoke(ColumnViewOptionsFind options, FindMode value) { options.FindMode = value; }
        internal static void Apply(ColumnViewOptionsFind options, FindMode value) { options.FindMode = value; }
    }

    internal static class SearchInPreviewSetter
    {
        internal static void Invoke(ColumnViewOptionsFind options, bool value) { options.SearchInPreview = value; }
        internal static void Apply(ColumnViewOptionsFind options, bool value) { options.SearchInPreview = value; }
    }

    internal static class SingletonHolder09
    {
        internal static void Invoke(ColumnViewOptionsFind options, bool value) { options.ShowFindButton = value; }
        internal static void Apply(ColumnViewOptionsFind options, bool value) { options.ShowFindButton = value; }
    }

    internal static class InstanceHolder41
    {
        internal static void Invoke(GridOptionsHint options, bool value) { options.ShowColumnHeaderHints = value; }
        internal static void Apply(GridOptionsHint options, bool value) { options.ShowColumnHeaderHints = value; }
    }

    internal static class ShowFooterHintsSetter
    {
        internal static void Invoke(GridOptionsHint options, bool value) { options.ShowFooterHints = value; }
        internal static void Apply(GridOptionsHint options, bool value) { options.ShowFooterHints = value; }
    }

    internal static class StateHolder125
    {
        internal static void Invoke(GridOptionsMenu options, bool value) { options.EnableColumnMenu = value; }
        internal static void Apply(GridOptionsMenu options, bool value) { options.EnableColumnMenu = value; }
    }

    internal static class EnableFooterMenuSetter
    {
        internal static void Invoke(GridOptionsMenu options, bool value) { options.EnableFooterMenu = value; }
        internal static void Apply(GridOptionsMenu options, bool value) { options.EnableFooterMenu = value; }
    }

    internal static class ShowAutoFilterRowItemSetter
    {
        internal static void Invoke(GridOptionsMenu options, bool value) { options.ShowAutoFilterRowItem = value; }
        internal static void Apply(GridOptionsMenu options, bool value) { options.ShowAutoFilterRowItem = value; }
    }

    internal static class SingletonHolder34
    {
        internal static void Invoke(GridOptionsMenu options, bool value) { options.ShowGroupSummaryEditorItem = value; }
        internal static void Apply(GridOptionsMenu options, bool value) { options.ShowGroupSummaryEditorItem = value; }
    }

    /// <summary>
    /// Row selection through the indicator, set by UseIndicatorForSelectionSetter, works only when
    /// MultiSelect is true.
    /// </summary>
    internal static class ServiceHolder51
    {
        internal static void Invoke(GridOptionsSelection options, bool value) { options.MultiSelect = value; }
        internal static void Apply(GridOptionsSelection options, bool value) { options.MultiSelect = value; }
    }

    internal static class UseIndicatorForSelectionSetter
    {
        internal static void Invoke(GridOptionsSelection options, bool value) { options.UseIndicatorForSelection = value; }
        internal static void Apply(GridOptionsSelection options, bool value) { options.UseIndicatorForSelection = value; }
    }

    /// <summary>
    /// This is the view-level switch for merging equal adjacent cells. ServiceHolder107 then sets
    /// each column's OptionsColumn.AllowMerge, where Default follows this switch and True or False
    /// override it for that column.
    /// </summary>
    internal static class SingletonHolder23
    {
        internal static void Invoke(GridOptionsView options, bool value) { options.AllowCellMerge = value; }
        internal static void Apply(GridOptionsView options, bool value) { options.AllowCellMerge = value; }
    }

    internal static class SingletonHolder31
    {
        internal static void Invoke(GridOptionsView options, bool value) { options.AllowHtmlDrawHeaders = value; }
        internal static void Apply(GridOptionsView options, bool value) { options.AllowHtmlDrawHeaders = value; }
    }

    internal static class AnimationTypeSetter
    {
        internal static void Invoke(GridOptionsView options, GridAnimationType value) { options.AnimationType = value; }
        internal static void Apply(GridOptionsView options, GridAnimationType value) { options.AnimationType = value; }
    }

    /// <summary>
    /// With true, column widths are scaled to fill the view, so no horizontal scroll is needed.
    /// Columns marked through InstanceHolder40 keep their width while the others are scaled.
    /// </summary>
    internal static class ServiceHolder88
    {
        internal static void Invoke(GridOptionsView options, bool value) { options.ColumnAutoWidth = value; }
        internal static void Apply(GridOptionsView options, bool value) { options.ColumnAutoWidth = value; }
    }

    internal static class StateHolder01
    {
        internal static void Invoke(GridOptionsView options, bool value) { options.EnableAppearanceOddRow = value; }
        internal static void Apply(GridOptionsView options, bool value) { options.EnableAppearanceOddRow = value; }
    }

    internal static class SingletonHolder35
    {
        internal static void Invoke(GridOptionsView options, GroupDrawMode value) { options.GroupDrawMode = value; }
        internal static void Apply(GridOptionsView options, GroupDrawMode value) { options.GroupDrawMode = value; }
    }

    /// <summary>
    /// Shows the auto filter row above the data rows. A column whose AllowAutoFilter is set to
    /// false through AllowAutoFilterSetter gets no editable cell in it.
    /// </summary>
    internal static class InstanceHolder83
    {
        internal static void Invoke(GridOptionsView options, bool value) { options.ShowAutoFilterRow = value; }
        internal static void Apply(GridOptionsView options, bool value) { options.ShowAutoFilterRow = value; }
    }

    /// <summary>
    /// With false, band headers are hidden, but columns keep the arrangement their bands give them.
    /// </summary>
    internal static class ShowBandsSetter
    {
        internal static void Invoke(GridOptionsView options, bool value) { options.ShowBands = value; }
        internal static void Apply(GridOptionsView options, bool value) { options.ShowBands = value; }
    }

    internal static class SingletonHolder08
    {
        internal static void Invoke(GridOptionsView options, bool value) { options.ShowColumnHeaders = value; }
        internal static void Apply(GridOptionsView options, bool value) { options.ShowColumnHeaders = value; }
    }

    internal static class StateHolder20
    {
        internal static void Invoke(GridOptionsView options, bool value) { options.ShowDetailButtons = value; }
        internal static void Apply(GridOptionsView options, bool value) { options.ShowDetailButtons = value; }
    }

    internal static class InstanceHolder50
    {
        internal static void Invoke(GridOptionsView options, ShowFilterPanelMode value) { options.ShowFilterPanelMode = value; }
        internal static void Apply(GridOptionsView options, ShowFilterPanelMode value) { options.ShowFilterPanelMode = value; }
    }

    internal static class ServiceHolder32
    {
        internal static void Invoke(GridOptionsView options, bool value) { options.ShowFooter = value; }
        internal static void Apply(GridOptionsView options, bool value) { options.ShowFooter = value; }
    }

    /// <summary>
    /// Shows or hides the lines between rows. DefaultBoolean.Default leaves the choice to the
    /// current skin, and ShowVerticalLinesSetter does the same for column lines.
    /// </summary>
    internal static class SingletonHolder02
    {
        internal static void Invoke(GridOptionsView options, DefaultBoolean value) { options.ShowHorizontalLines = value; }
        internal static void Apply(GridOptionsView options, DefaultBoolean value) { options.ShowHorizontalLines = value; }
    }

    internal static class StateHolder118
    {
        internal static void Invoke(GridOptionsView options, bool value) { options.ShowIndicator = value; }
        internal static void Apply(GridOptionsView options, bool value) { options.ShowIndicator = value; }
    }

    internal static class ShowPreviewRowLinesSetter
    {
        internal static void Invoke(GridOptionsView options, DefaultBoolean value) { options.ShowPreviewRowLines = value; }
        internal static void Apply(GridOptionsView options, DefaultBoolean value) { options.ShowPreviewRowLines = value; }
    }

    internal static class ShowVerticalLinesSetter
    {
        internal static void Invoke(GridOptionsView options, DefaultBoolean value) { options.ShowVerticalLines = value; }
        internal static void Apply(GridOptionsView options, DefaultBoolean value) { options.ShowVerticalLines = value; }
    }

    /// <summary>
    /// Each call creates a new column that belongs to no view. It must be added to a view's Columns
    /// collection and to a band's Columns, reached through StateHolder05, because a column without
    /// a band is not shown in a banded view.
    /// </summary>
    internal static class BandedGridColumnFactory
    {
        internal static BandedGridColumn Call() { return new BandedGridColumn(); }
        internal static BandedGridColumn Invoke() { return new BandedGridColumn(); }
    }

    /// <summary>
    /// Returns the column's own OptionsColumn object, which the setters below take as their target.
    /// </summary>
    internal static class Uplink
    {
        internal static OptionsColumn Invoke(GridColumn column) { return column.OptionsColumn; }
        internal static OptionsColumn Apply(GridColumn column) { return column.OptionsColumn; }
    }

    internal static class ServiceHolder105
    {
        internal static void Invoke(OptionsColumn options, bool value) { options.AllowIncrementalSearch = value; }
        internal static void Apply(OptionsColumn options, bool value) { options.AllowIncrementalSearch = value; }
    }

    internal static class ServiceHolder107
    {
        internal static void Invoke(OptionsColumn options, DefaultBoolean value) { options.AllowMerge = value; }
        internal static void Apply(OptionsColumn options, DefaultBoolean value) { options.AllowMerge = value; }
    }

    internal static class SingletonHolder15
    {
        internal static void Invoke(OptionsColumn options, bool value) { options.AllowShowHide = value; }
        internal static void Apply(OptionsColumn options, bool value) { options.AllowShowHide = value; }
    }

    internal static class InstanceHolder39
    {
        internal static void Invoke(OptionsColumn options, bool value) { options.AllowSize = value; }
        internal static void Apply(OptionsColumn options, bool value) { options.AllowSize = value; }
    }

    internal static class InstanceHolder40
    {
        internal static void Invoke(OptionsColumn options, bool value) { options.FixedWidth = value; }
        internal static void Apply(OptionsColumn options, bool value) { options.FixedWidth = value; }
    }

    /// <summary>
    /// DefaultBoolean.Default makes the column follow the view-wide HTML drawing setting, while
    /// True or False override it for this column only.
    /// </summary>
    internal static class AllowHtmlDrawSetter
    {
        internal static void Invoke(OptionsColumn options, DefaultBoolean value) { options.AllowHtmlDraw = value; }
        internal static void Apply(OptionsColumn options, DefaultBoolean value) { options.AllowHtmlDraw = value; }
    }

    internal static class AllowAutoFilterSetter
    {
        internal static void Invoke(OptionsColumnFilter options, bool value) { options.AllowAutoFilter = value; }
        internal static void Apply(OptionsColumnFilter options, bool value) { options.AllowAutoFilter = value; }
    }

    /// <summary>
    /// Uses DefaultBoolean, so Default lets the view decide whether the user can switch this
    /// column's filter mode.
    /// </summary>
    internal static class TimerHolder
    {
        internal static void Invoke(OptionsColumnFilter options, DefaultBoolean value) { options.AllowFilterModeChanging = value; }
        internal static void Apply(OptionsColumnFilter options, DefaultBoolean value) { options.AllowFilterModeChanging = value; }
    }

    /// <summary>
    /// This is the first step of the chain for header text layout: the header AppearanceObject goes
    /// to RadioHolder to get TextOptions, and then to StateHolder121 for vertical alignment and
    /// StateHolder27 for wrapping.
    /// </summary>
    internal static class StateHolder34
    {
        internal static AppearanceObject Invoke(GridColumn column) { return column.AppearanceHeader; }
        internal static AppearanceObject Apply(GridColumn column) { return column.AppearanceHeader; }
    }

    internal static class RadioHolder
    {
        internal static TextOptions Invoke(AppearanceObject appearance) { return appearance.TextOptions; }
        internal static TextOptions Apply(AppearanceObject appearance) { return appearance.TextOptions; }
    }

    internal static class StateHolder121
    {
        internal static void Invoke(TextOptions options, VertAlignment value) { options.VAlignment = value; }
        internal static void Apply(TextOptions options, VertAlignment value) { options.VAlignment = value; }
    }

    internal static class StateHolder27
    {
        internal static void Invoke(TextOptions options, WordWrap value) { options.WordWrap = value; }
        internal static void Apply(TextOptions options, WordWrap value) { options.WordWrap = value; }
    }

    /// <summary>
    /// Alignment and wrapping set on TextOptions are stored but not used for drawing until the
    /// appearance's Options.UseTextOptions is true. That flag goes on the same AppearanceObject
    /// whose TextOptions were changed.
    /// </summary>
    internal static class UseTextOptionsSetter
    {
        internal static void Invoke(AppearanceOptions options, bool value) { options.UseTextOptions = value; }
        internal static void Apply(AppearanceOptions options, bool value) { options.UseTextOptions = value; }
    }

    /// <summary>
    /// When UnboundType is anything other than Bound, the column takes its values from
    /// UnboundExpression or an unbound-data event instead of a data field. The type, for example
    /// Decimal, also decides how values sort and format.
    /// </summary>
    internal static class ServiceHolder65
    {
        internal static void Invoke(GridColumn column, UnboundColumnType value) { column.UnboundType = value; }
        internal static void Apply(GridColumn column, UnboundColumnType value) { column.UnboundType = value; }
    }

    internal static class ServiceHolder19
    {
        internal static void Invoke(GridColumn column, string value) { column.Caption = value; }
        internal static void Apply(GridColumn column, string value) { column.Caption = value; }
    }

    /// <summary>
    /// The expression uses DevExpress criteria syntax and is evaluated for each row. For example,
    /// "[Price] * [Quantity]" multiplies two fields of that row.
    /// </summary>
    internal static class ServiceHolder37
    {
        internal static void Invoke(GridColumn column, string value) { column.UnboundExpression = value; }
        internal static void Apply(GridColumn column, string value) { column.UnboundExpression = value; }
    }

    /// <summary>
    /// string.Concat treats a null argument as empty. For example, ("[", null, "]") gives "[]", so
    /// a missing middle part does not throw.
    /// </summary>
    internal static class TextComposer
    {
        internal static string Call(string first, string second, string third) { return string.Concat(first, second, third); }
        internal static string Invoke(string first, string second, string third) { return string.Concat(first, second, third); }
    }

    /// <summary>
    /// Both methods add to the end of the collection, which lowers the new entry's sort priority
    /// below existing ones. Apply discards the result of Add, while Invoke returns it.
    /// </summary>
    internal static class SortInfoAdder
    {
        internal static void Apply(GridColumnSortInfoCollection sortInfo, GridColumnSortInfo info) { sortInfo.Add(info); }
        internal static GridColumnSortInfo Invoke(GridColumnSortInfoCollection sortInfo, GridColumnSortInfo info) { return sortInfo.Add(info); }
    }

    /// <summary>
    /// The handle usually comes from typeof(T).TypeHandle. The Type returned is then the input to
    /// PropertyInfoGetter.
    /// </summary>
    internal static class TypeResolver
    {
        internal static Type Call(RuntimeTypeHandle handle) { return Type.GetTypeFromHandle(handle); }
        internal static Type Invoke(RuntimeTypeHandle handle) { return Type.GetTypeFromHandle(handle); }
    }

    /// <summary>
    /// GetProperty returns null when nothing matches, and it matches nothing unless the flags
    /// include Instance or Static and Public or NonPublic. It throws AmbiguousMatchException when
    /// more than one property matches the name, and ArgumentNullException for a null name.
    /// </summary>
    internal static class PropertyInfoGetter
    {
        internal static PropertyInfo Apply(Type type, string name, BindingFlags flags) { return type.GetProperty(name, flags); }
        internal static PropertyInfo Invoke(Type type, string name, BindingFlags flags) { return type.GetProperty(name, flags); }
    }

    /// <summary>
    /// This is the last step of the reflection chain, taking the PropertyInfo that
    /// PropertyInfoGetter produced.
    /// </summary>
    internal static class SingletonHolder05
    {
        // The property is looked up by a hidden name, which the stand-in's column does not have: nothing is set then.
        internal static void Apply(PropertyInfo property, object target, object value) { property?.SetValue(target, value); }
        /// <summary>
        /// When a property is found, SetValue throws ArgumentException if value cannot be assigned
        /// to the property's type, and TargetException if target is null for an instance property.
        /// </summary>
        internal static void Invoke(PropertyInfo property, object target, object value) { property?.SetValue(target, value); }
    }

    internal static class StateHolder05
    {
        internal static GridBandColumnCollection Invoke(GridBand band) { return band.Columns; }
        internal static GridBandColumnCollection Apply(GridBand band) { return band.Columns; }
    }

    /// <summary>
    /// Returns the band's own OptionsBand object, which StateHolder99 changes in place.
    /// </summary>
    internal static class InstanceHolder37
    {
        internal static OptionsBand Invoke(GridBand band) { return band.OptionsBand; }
        internal static OptionsBand Apply(GridBand band) { return band.OptionsBand; }
    }

    /// <summary>
    /// With true, the band header under the mouse pointer is highlighted.
    /// </summary>
    internal static class StateHolder99
    {
        internal static void Invoke(OptionsBand options, bool value) { options.AllowHotTrack = value; }
        internal static void Apply(OptionsBand options, bool value) { options.AllowHotTrack = value; }
    }

    /// <summary>
    /// Each call creates a separate view that shows nothing until a grid control uses it as its
    /// main view or as a level view.
    /// </summary>
    internal static class AdvBandedGridViewFactory
    {
        internal static AdvBandedGridView Call() { return new AdvBandedGridView(); }
        internal static AdvBandedGridView Invoke() { return new AdvBandedGridView(); }
    }

    internal static class StateHolder79
    {
        /// <summary>
        /// RowChanged is raised after a row is added, changed, deleted or committed, and e.Action
        /// tells which. Only Invoke exists, and a second call adds a second subscription.
        /// </summary>
        internal static void Invoke(DataTable table, DataRowChangeEventHandler handler) { table.RowChanged += handler; }
    }
}
