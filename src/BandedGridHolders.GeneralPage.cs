/*
 * Configures a banded grid page through one-line static forwarders: it pulls a DataTable out of a
 * DataSet by name, wraps it in a BindingSource, and subscribes to the table's new-row, deleted-row
 * and cleared events. For the grid view it first fetches an options object (OptionsView,
 * OptionsHint and so on) and then passes it to the setters that change one flag at a time. Columns
 * go in through ColumnAdder, whose returned index Holder134 turns back into a BandedGridColumn.
 * Bands are created with GridBandFactory, given columns through InstanceHolder34 and attached
 * through BandAdder. None of the classes keeps fields, and where a class has two entry points
 * their bodies are identical.
 */
using System;
using System.Collections;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;

namespace App.Grids
{
    internal static class ChangedEventSubscriber
    {
        /// <summary>
        /// StyleChanged is raised when the skin or paint style of the look-and-feel changes. Each
        /// call adds another subscription.
        /// </summary>
        internal static void Invoke(UserLookAndFeel lookAndFeel, EventHandler handler) { lookAndFeel.StyleChanged += handler; }
    }

    internal static class InstanceHolder145
    {
        /// <summary>
        /// ResourceManager.GetString returns null when no resource has that name, and throws
        /// InvalidOperationException when the resource exists but is not a string.
        /// </summary>
        internal static string Apply(ResourceManager resources, string name) { return resources.GetString(name); }
        internal static string Invoke(ResourceManager resources, string name) { return resources.GetString(name); }
    }

    internal static class GroupCreator
    {
        /// <summary>
        /// AddGroup creates a group inside the layout's root group and returns it, so
        /// GroupHintSetter and InstanceHolder0112 can configure it next.
        /// </summary>
        internal static LayoutControlGroup Invoke(LayoutControl layoutControl) { return layoutControl.AddGroup(); }
    }

    internal static class GroupHintSetter
    {
        /// <summary>
        /// Sets the name the customization form shows for a group; CustomizationFormTextSetter does
        /// the same for single items.
        /// </summary>
        internal static void Invoke(LayoutControlGroup group, string text) { group.CustomizationFormText = text; }
    }

    internal static class InstanceHolder0112
    {
        /// <summary>
        /// Returns AppearanceItemCaption, which controls the captions of the items inside the group
        /// rather than the group's own header.
        /// </summary>
        internal static LayoutItemAppearance Invoke(LayoutControlGroup group) { return group.AppearanceItemCaption; }
    }

    internal static class Holder040
    {
        internal static DataTableCollection Apply(DataSet dataSet) { return dataSet.Tables; }
        internal static DataTableCollection Invoke(DataSet dataSet) { return dataSet.Tables; }
    }

    internal static class InstanceHolder1103
    {
        /// <summary>
        /// The DataTableCollection indexer returns null when no table has that name. A null here
        /// would then reach BindingSourceFactory and the ComponentHolder event subscriptions, where
        /// adding a handler throws NullReferenceException.
        /// </summary>
        internal static DataTable Apply(DataTableCollection tables, string name) { return tables[name]; }
        internal static DataTable Invoke(DataTableCollection tables, string name) { return tables[name]; }
    }

    internal static class BindingSourceFactory
    {
        /// <summary>
        /// Uses the table as DataSource and dataMember as DataMember, so the list the binding
        /// source exposes depends on both arguments.
        /// </summary>
        internal static BindingSource Call(DataTable table, string dataMember) { return new BindingSource(table, dataMember); }
        internal static BindingSource Invoke(DataTable table, string dataMember) { return new BindingSource(table, dataMember); }
    }

    internal static class ComponentHolder005
    {
        /// <summary>
        /// TableNewRow is raised by DataTable.NewRow when a row is created, before the row is added
        /// to the table.
        /// </summary>
        internal static void Invoke(DataTable table, DataTableNewRowEventHandler handler) { table.TableNewRow += handler; }
    }

    internal static class ComponentHolder046
    {
        /// <summary>
        /// RowDeleted is raised after a row is marked deleted. Inside the handler, that row's
        /// values can only be read through DataRowVersion.Original.
        /// </summary>
        internal static void Invoke(DataTable table, DataRowChangeEventHandler handler) { table.RowDeleted += handler; }
    }

    internal static class ComponentHolder058
    {
        /// <summary>
        /// TableCleared is raised after DataTable.Clear. Clear does not report each removed row
        /// through RowDeleted, so code that tracks deletions needs this event as well.
        /// </summary>
        internal static void Invoke(DataTable table, DataTableClearEventHandler handler) { table.TableCleared += handler; }
    }

    internal static class RowAppearanceGetter
    {
        internal static AppearanceObject Apply(GridViewAppearances appearances) { return appearances.Row; }
        internal static AppearanceObject Invoke(GridViewAppearances appearances) { return appearances.Row; }
    }

    internal static class InstanceHolder148
    {
        /// <summary>
        /// Declared on BaseView, so it accepts any grid view, including banded ones.
        /// </summary>
        internal static void Apply(BaseView view, BorderStyles value) { view.BorderStyle = value; }
        internal static void Invoke(BaseView view, BorderStyles value) { view.BorderStyle = value; }
    }

    internal static class ComponentHolder019
    {
        /// <summary>
        /// FocusRectStyle chooses how the focused cell or row is outlined; None draws no focus
        /// frame.
        /// </summary>
        internal static void Apply(GridView view, DrawFocusRectStyle value) { view.FocusRectStyle = value; }
        internal static void Invoke(GridView view, DrawFocusRectStyle value) { view.FocusRectStyle = value; }
    }

    internal static class InstanceHolder1282
    {
        internal static void Apply(BaseView view, string value) { view.ViewCaption = value; }
        internal static void Invoke(BaseView view, string value) { view.ViewCaption = value; }
    }

    internal static class Holder079
    {
        /// <summary>
        /// CustomDrawCell is raised for every cell each time the grid paints, so the handler runs
        /// very often. Each call adds another subscription.
        /// </summary>
        internal static void Apply(GridView view, RowCellCustomDrawEventHandler handler) { view.CustomDrawCell += handler; }
        internal static void Invoke(GridView view, RowCellCustomDrawEventHandler handler) { view.CustomDrawCell += handler; }
    }

    internal static class ColumnsGetter
    {
        internal static GridColumnCollection Apply(ColumnView view) { return view.Columns; }
        /// <summary>
        /// Returns the view's column collection, which ColumnAdder and Holder134 work on.
        /// </summary>
        internal static GridColumnCollection Invoke(ColumnView view) { return view.Columns; }
    }

    internal static class ComponentHolder050
    {
        internal static GridOptionsCustomization Apply(GridView view) { return view.OptionsCustomization; }
        /// <summary>
        /// These getters return the view's option objects; the setters below take those objects, so
        /// each setting needs a getter call first.
        /// </summary>
        internal static GridOptionsCustomization Invoke(GridView view) { return view.OptionsCustomization; }
    }

    internal static class InstanceHolder0742
    {
        internal static GridOptionsHint Apply(GridView view) { return view.OptionsHint; }
        internal static GridOptionsHint Invoke(GridView view) { return view.OptionsHint; }
    }

    internal static class InstanceHolder1043
    {
        internal static GridOptionsMenu Apply(GridView view) { return view.OptionsMenu; }
        internal static GridOptionsMenu Invoke(GridView view) { return view.OptionsMenu; }
    }

    internal static class InstanceHolder0362
    {
        internal static GridOptionsSelection Apply(GridView view) { return view.OptionsSelection; }
        internal static GridOptionsSelection Invoke(GridView view) { return view.OptionsSelection; }
    }

    internal static class InstanceHolder14
    {
        internal static GridOptionsView Apply(GridView view) { return view.OptionsView; }
        internal static GridOptionsView Invoke(GridView view) { return view.OptionsView; }
    }

    internal static class AllowFixedGroupsSetter
    {
        /// <summary>
        /// With true, group rows stay pinned at the top while their rows scroll beneath them.
        /// </summary>
        internal static void Apply(GridOptionsBehavior options, DefaultBoolean value) { options.AllowFixedGroups = value; }
        internal static void Invoke(GridOptionsBehavior options, DefaultBoolean value) { options.AllowFixedGroups = value; }
    }

    internal static class InstanceHolder0332
    {
        /// <summary>
        /// With true, typing in a non-edited cell jumps to the next row whose value in the focused
        /// column starts with the typed text.
        /// </summary>
        internal static void Apply(GridOptionsBehavior options, bool value) { options.AllowIncrementalSearch = value; }
        internal static void Invoke(GridOptionsBehavior options, bool value) { options.AllowIncrementalSearch = value; }
    }

    internal static class ComponentHolder004
    {
        internal static void Apply(GridOptionsBehavior options, bool value) { options.AllowPartialRedrawOnScrolling = value; }
        internal static void Invoke(GridOptionsBehavior options, bool value) { options.AllowPartialRedrawOnScrolling = value; }
    }

    internal static class InstanceHolder0162
    {
        internal static void Apply(GridOptionsBehavior options, bool value) { options.AutoPopulateColumns = value; }
        /// <summary>
        /// With true, binding a data source creates a column for every field. With false, the view
        /// only shows columns added explicitly through ColumnAdder.
        /// </summary>
        internal static void Invoke(GridOptionsBehavior options, bool value) { options.AutoPopulateColumns = value; }
    }

    internal static class InstanceHolder0022
    {
        /// <summary>
        /// With true, the whole text is selected when an in-place editor opens.
        /// </summary>
        internal static void Apply(GridOptionsBehavior options, bool value) { options.AutoSelectAllInEditor = value; }
        internal static void Invoke(GridOptionsBehavior options, bool value) { options.AutoSelectAllInEditor = value; }
    }

    internal static class AutoUpdateTotalSummarySetter
    {
        internal static void Apply(GridOptionsBehavior options, bool value) { options.AutoUpdateTotalSummary = value; }
        internal static void Invoke(GridOptionsBehavior options, bool value) { options.AutoUpdateTotalSummary = value; }
    }

    internal static class InstanceHolder24
    {
        internal static void Apply(GridOptionsBehavior options, bool value) { options.Editable = value; }
        /// <summary>
        /// Editable false stops cell editors from opening at all, while ReadOnlySetter with true
        /// still opens them but blocks changes.
        /// </summary>
        internal static void Invoke(GridOptionsBehavior options, bool value) { options.Editable = value; }
    }

    internal static class InstanceHolder1092
    {
        internal static void Apply(GridOptionsBehavior options, GridEditingMode value) { options.EditingMode = value; }
        /// <summary>
        /// EditingMode picks between in-place cell editing and a separate edit form.
        /// </summary>
        internal static void Invoke(GridOptionsBehavior options, GridEditingMode value) { options.EditingMode = value; }
    }

    internal static class InstanceHolder140
    {
        internal static void Apply(GridOptionsBehavior options, EditorShowMode value) { options.EditorShowMode = value; }
        /// <summary>
        /// EditorShowMode sets which mouse action opens a cell editor, such as MouseDown, MouseUp
        /// or Click.
        /// </summary>
        internal static void Invoke(GridOptionsBehavior options, EditorShowMode value) { options.EditorShowMode = value; }
    }

    internal static class KeepFocusedRowOnUpdateSetter
    {
        internal static void Apply(GridOptionsBehavior options, bool value) { options.KeepFocusedRowOnUpdate = value; }
        /// <summary>
        /// With true, the focus stays on the same data row after its values change and the row
        /// moves because of sorting.
        /// </summary>
        internal static void Invoke(GridOptionsBehavior options, bool value) { options.KeepFocusedRowOnUpdate = value; }
    }

    internal static class KeepGroupExpandedOnSortingSetter
    {
        internal static void Apply(GridOptionsBehavior options, bool value) { options.KeepGroupExpandedOnSorting = value; }
        internal static void Invoke(GridOptionsBehavior options, bool value) { options.KeepGroupExpandedOnSorting = value; }
    }

    internal static class ReadOnlySetter
    {
        /// <summary>
        /// The two overload pairs are chosen by the static type of the first argument. A bare null
        /// literal there matches both and does not compile.
        /// </summary>
        internal static void Apply(GridOptionsBehavior options, bool value) { options.ReadOnly = value; }
        internal static void Invoke(GridOptionsBehavior options, bool value) { options.ReadOnly = value; }
        internal static void Apply(RepositoryItem properties, bool value) { properties.ReadOnly = value; }
        internal static void Invoke(RepositoryItem properties, bool value) { properties.ReadOnly = value; }
    }

    internal static class Holder119
    {
        internal static void Apply(GridOptionsBehavior options, bool value) { options.SmartVertScrollBar = value; }
        internal static void Invoke(GridOptionsBehavior options, bool value) { options.SmartVertScrollBar = value; }
    }

    internal static class SummariesIgnoreNullValuesSetter
    {
        internal static void Apply(GridOptionsBehavior options, bool value) { options.SummariesIgnoreNullValues = value; }
        /// <summary>
        /// With true, summaries skip null cells; an Average over 2, null and 4 counts two values
        /// and gives 3.
        /// </summary>
        internal static void Invoke(GridOptionsBehavior options, bool value) { options.SummariesIgnoreNullValues = value; }
    }

    internal static class AllowCopySetter
    {
        internal static void Apply(GridOptionsClipboard options, DefaultBoolean value) { options.AllowCopy = value; }
        /// <summary>
        /// AllowCopy decides whether Ctrl+C copies the selected cells to the clipboard.
        /// </summary>
        internal static void Invoke(GridOptionsClipboard options, DefaultBoolean value) { options.AllowCopy = value; }
    }

    internal static class Holder102
    {
        internal static void Apply(GridOptionsCustomization options, bool value) { options.AllowBandResizing = value; }
        /// <summary>
        /// Band customization options: resizing bands, moving columns between bands, moving
        /// columns, and sorting by header click.
        /// </summary>
        internal static void Invoke(GridOptionsCustomization options, bool value) { options.AllowBandResizing = value; }
    }

    internal static class InstanceHolder07
    {
        internal static void Apply(GridOptionsCustomization options, bool value) { options.AllowChangeColumnParent = value; }
        internal static void Invoke(GridOptionsCustomization options, bool value) { options.AllowChangeColumnParent = value; }
    }

    internal static class Holder073
    {
        internal static void Apply(GridOptionsCustomization options, bool value) { options.AllowColumnMoving = value; }
        internal static void Invoke(GridOptionsCustomization options, bool value) { options.AllowColumnMoving = value; }
    }

    internal static class InstanceHolder0822
    {
        internal static void Apply(GridOptionsCustomization options, bool value) { options.AllowSort = value; }
        internal static void Invoke(GridOptionsCustomization options, bool value) { options.AllowSort = value; }
    }

    internal static class ComponentHolder036
    {
        internal static void Apply(ColumnViewOptionsFind options, bool value) { options.AllowFindPanel = value; }
        /// <summary>
        /// AllowFindPanel lets the user open the search panel above the grid.
        /// </summary>
        internal static void Invoke(ColumnViewOptionsFind options, bool value) { options.AllowFindPanel = value; }
    }

    internal static class InstanceHolder1393
    {
        internal static void Apply(ColumnViewOptionsFind options, string value) { options.FindFilterColumns = value; }
        /// <summary>
        /// FindFilterColumns lists the fields the find panel searches, separated by semicolons; "*"
        /// searches every column.
        /// </summary>
        internal static void Invoke(ColumnViewOptionsFind options, string value) { options.FindFilterColumns = value; }
    }

    internal static class Holder088
    {
        internal static void Apply(ColumnViewOptionsFind options, bool value) { options.ShowClearButton = value; }
        internal static void Invoke(ColumnViewOptionsFind options, bool value) { options.ShowClearButton = value; }
    }

    internal static class ShowCloseButtonSetter
    {
        internal static void Apply(ColumnViewOptionsFind options, bool value) { options.ShowCloseButton = value; }
        internal static void Invoke(ColumnViewOptionsFind options, bool value) { options.ShowCloseButton = value; }
    }

    internal static class InstanceHolder172
    {
        internal static void Apply(GridOptionsHint options, bool value) { options.ShowBandHeaderHints = value; }
        /// <summary>
        /// These flags turn tooltips on or off for band headers, truncated cells, group rows and
        /// data rows.
        /// </summary>
        internal static void Invoke(GridOptionsHint options, bool value) { options.ShowBandHeaderHints = value; }
    }

    internal static class InstanceHolder20
    {
        internal static void Apply(GridOptionsHint options, bool value) { options.ShowCellHints = value; }
        internal static void Invoke(GridOptionsHint options, bool value) { options.ShowCellHints = value; }
    }

    internal static class InstanceHolder095
    {
        internal static void Apply(GridOptionsHint options, bool value) { options.ShowGroupHints = value; }
        internal static void Invoke(GridOptionsHint options, bool value) { options.ShowGroupHints = value; }
    }

    internal static class ShowRowHintsSetter
    {
        internal static void Apply(GridOptionsHint options, bool value) { options.ShowRowHints = value; }
        internal static void Invoke(GridOptionsHint options, bool value) { options.ShowRowHints = value; }
    }

    internal static class EnableGroupPanelMenuSetter
    {
        internal static void Apply(GridOptionsMenu options, bool value) { options.EnableGroupPanelMenu = value; }
        /// <summary>
        /// These flags turn context-menu entries on or off for the group panel, group rows,
        /// conditional formatting and date-time group intervals.
        /// </summary>
        internal static void Invoke(GridOptionsMenu options, bool value) { options.EnableGroupPanelMenu = value; }
    }

    internal static class EnableGroupRowMenuSetter
    {
        internal static void Apply(GridOptionsMenu options, bool value) { options.EnableGroupRowMenu = value; }
        internal static void Invoke(GridOptionsMenu options, bool value) { options.EnableGroupRowMenu = value; }
    }

    internal static class InstanceHolder1372
    {
        internal static void Apply(GridOptionsMenu options, bool value) { options.ShowConditionalFormattingItem = value; }
        internal static void Invoke(GridOptionsMenu options, bool value) { options.ShowConditionalFormattingItem = value; }
    }

    internal static class InstanceHolder062
    {
        internal static void Apply(GridOptionsMenu options, bool value) { options.ShowDateTimeGroupIntervalItems = value; }
        internal static void Invoke(GridOptionsMenu options, bool value) { options.ShowDateTimeGroupIntervalItems = value; }
    }

    internal static class InstanceHolder041
    {
        internal static void Apply(GridOptionsSelection options, bool value) { options.EnableAppearanceFocusedCell = value; }
        /// <summary>
        /// With false, the focused cell is drawn like the rest of its row, and the selection keeps
        /// its highlight when the grid loses focus.
        /// </summary>
        internal static void Invoke(GridOptionsSelection options, bool value) { options.EnableAppearanceFocusedCell = value; }
    }

    internal static class InstanceHolder042
    {
        internal static void Apply(GridOptionsSelection options, bool value) { options.EnableAppearanceHideSelection = value; }
        internal static void Invoke(GridOptionsSelection options, bool value) { options.EnableAppearanceHideSelection = value; }
    }

    internal static class AutoCalcPreviewLineCountSetter
    {
        internal static void Apply(GridOptionsView options, bool value) { options.AutoCalcPreviewLineCount = value; }
        /// <summary>
        /// Works with ShowPreview: with true, the preview section below each row gets as many lines
        /// as its text needs.
        /// </summary>
        internal static void Invoke(GridOptionsView options, bool value) { options.AutoCalcPreviewLineCount = value; }
    }

    internal static class InstanceHolder08
    {
        internal static void Apply(GridOptionsView options, DefaultBoolean value) { options.ColumnHeaderAutoHeight = value; }
        internal static void Invoke(GridOptionsView options, DefaultBoolean value) { options.ColumnHeaderAutoHeight = value; }
    }

    internal static class ComponentHolder114
    {
        internal static void Apply(GridOptionsView options, GroupFooterShowMode value) { options.GroupFooterShowMode = value; }
        /// <summary>
        /// GroupFooterShowMode sets when group footers with group summaries are shown, for example
        /// only for expanded groups or always.
        /// </summary>
        internal static void Invoke(GridOptionsView options, GroupFooterShowMode value) { options.GroupFooterShowMode = value; }
    }

    internal static class Holder014
    {
        internal static void Apply(GridOptionsView options, FilterButtonShowMode value) { options.HeaderFilterButtonShowMode = value; }
        /// <summary>
        /// Sets when the filter button appears in column headers, for example always or only when
        /// the mouse is over the header.
        /// </summary>
        internal static void Invoke(GridOptionsView options, FilterButtonShowMode value) { options.HeaderFilterButtonShowMode = value; }
    }

    internal static class InstanceHolder0262
    {
        internal static void Apply(GridOptionsView options, NewItemRowPosition value) { options.NewItemRowPosition = value; }
        /// <summary>
        /// NewItemRowPosition puts the row for entering new records at the Top or Bottom; None
        /// removes it.
        /// </summary>
        internal static void Invoke(GridOptionsView options, NewItemRowPosition value) { options.NewItemRowPosition = value; }
    }

    internal static class ComponentHolder047
    {
        internal static void Apply(GridOptionsView options, ShowButtonModeEnum value) { options.ShowButtonMode = value; }
        internal static void Invoke(GridOptionsView options, ShowButtonModeEnum value) { options.ShowButtonMode = value; }
    }

    internal static class Holder116
    {
        internal static void Apply(GridOptionsView options, bool value) { options.ShowGroupExpandCollapseButtons = value; }
        internal static void Invoke(GridOptionsView options, bool value) { options.ShowGroupExpandCollapseButtons = value; }
    }

    internal static class InstanceHolder007
    {
        internal static void Apply(GridOptionsView options, bool value) { options.ShowPreview = value; }
        internal static void Invoke(GridOptionsView options, bool value) { options.ShowPreview = value; }
    }

    internal static class Holder067
    {
        internal static void Apply(GridOptionsView options, WaitAnimationOptions value) { options.WaitAnimationOptions = value; }
        /// <summary>
        /// Replaces the view's wait-animation settings object as a whole instead of changing its
        /// fields one by one.
        /// </summary>
        internal static void Invoke(GridOptionsView options, WaitAnimationOptions value) { options.WaitAnimationOptions = value; }
    }

    internal static class ColumnAdder
    {
        /// <summary>
        /// The cast to IList makes Add return the new column's position under the IList contract.
        /// With three columns already present it returns 3, which Holder134 can read back.
        /// </summary>
        internal static int Apply(GridColumnCollection columns, GridColumn column) { return ((IList)columns).Add(column); }
        internal static int Invoke(GridColumnCollection columns, GridColumn column) { return ((IList)columns).Add(column); }
    }

    internal static class Holder134
    {
        /// <summary>
        /// The direct cast throws InvalidCastException if that entry is a plain GridColumn, and the
        /// indexer throws for a position outside the collection.
        /// </summary>
        internal static BandedGridColumn Apply(GridColumnCollection columns, int index) { return (BandedGridColumn)columns[index]; }
        internal static BandedGridColumn Invoke(GridColumnCollection columns, int index) { return (BandedGridColumn)columns[index]; }
    }

    internal static class ButtonHolder
    {
        internal static void Apply(GridColumn column, string fieldName) { column.FieldName = fieldName; }
        /// <summary>
        /// FieldName ties the column to the field of that name in the bound data.
        /// </summary>
        internal static void Invoke(GridColumn column, string fieldName) { column.FieldName = fieldName; }
    }

    internal static class ComponentHolder077
    {
        internal static void Apply(GridColumn column, bool value) { column.Visible = value; }
        internal static void Invoke(GridColumn column, bool value) { column.Visible = value; }
    }

    internal static class Holder024
    {
        internal static void Apply(GridColumn column, int value) { column.GroupIndex = value; }
        /// <summary>
        /// In the grid, -1 leaves a column ungrouped, and 0, 1 and so on make it the first, second
        /// and later grouping level.
        /// </summary>
        internal static void Invoke(GridColumn column, int value) { column.GroupIndex = value; }
    }

    internal static class GroupIntervalSetter
    {
        internal static void Apply(GridColumn column, ColumnGroupInterval value) { column.GroupInterval = value; }
        /// <summary>
        /// GroupInterval sets how values are grouped; a date interval, for example, groups DateTime
        /// values by day instead of by exact timestamp.
        /// </summary>
        internal static void Invoke(GridColumn column, ColumnGroupInterval value) { column.GroupInterval = value; }
    }

    internal static class MinWidthSetter
    {
        internal static void Apply(GridColumn column, int value) { column.MinWidth = value; }
        internal static void Invoke(GridColumn column, int value) { column.MinWidth = value; }
    }

    internal static class Holder017
    {
        internal static void Apply(GridColumn column, int value) { column.Width = value; }
        /// <summary>
        /// Width is kept between MinWidth and MaxWidth, which the two neighbouring classes set.
        /// </summary>
        internal static void Invoke(GridColumn column, int value) { column.Width = value; }
    }

    internal static class ComponentHolder111
    {
        internal static void Apply(GridColumn column, int value) { column.MaxWidth = value; }
        internal static void Invoke(GridColumn column, int value) { column.MaxWidth = value; }
    }

    internal static class OptionsFilterGetter
    {
        internal static OptionsColumnFilter Apply(GridColumn column) { return column.OptionsFilter; }
        internal static OptionsColumnFilter Invoke(GridColumn column) { return column.OptionsFilter; }
    }

    internal static class Holder025
    {
        internal static GridColumnSortInfo Call(GridColumn column, ColumnSortOrder sortOrder) { return new GridColumnSortInfo(column, sortOrder); }
        /// <summary>
        /// Both entry points build a sort descriptor that pairs a column with an ascending or
        /// descending order; InstanceHolder0232 then puts it into a view's sort collection.
        /// </summary>
        internal static GridColumnSortInfo Invoke(GridColumn column, ColumnSortOrder sortOrder) { return new GridColumnSortInfo(column, sortOrder); }
    }

    internal static class InstanceHolder0232
    {
        /// <summary>
        /// Inserts the sort descriptor at the given position and returns the same object. Position
        /// 0 makes it the primary sort, ahead of any already present.
        /// </summary>
        internal static GridColumnSortInfo Apply(GridColumnSortInfoCollection sortInfo, int index, GridColumnSortInfo info)
        {
            sortInfo.Insert(index, info);
            return info;
        }

        internal static GridColumnSortInfo Invoke(GridColumnSortInfoCollection sortInfo, int index, GridColumnSortInfo info)
        {
            sortInfo.Insert(index, info);
            return info;
        }
    }

    internal static class InstanceHolder1293
    {
        internal static void Apply(OptionsColumn options, bool value) { options.AllowEdit = value; }
        /// <summary>
        /// AllowEdit false keeps the column's editor closed, while InstanceHolder092 with true
        /// opens it but blocks changes.
        /// </summary>
        internal static void Invoke(OptionsColumn options, bool value) { options.AllowEdit = value; }
    }

    internal static class Holder035
    {
        internal static void Apply(OptionsColumn options, bool value) { options.AllowFocus = value; }
        /// <summary>
        /// With false, the column's cells cannot receive focus, so keyboard navigation skips them.
        /// </summary>
        internal static void Invoke(OptionsColumn options, bool value) { options.AllowFocus = value; }
    }

    internal static class InstanceHolder1422
    {
        internal static void Apply(OptionsColumn options, DefaultBoolean value) { options.AllowGroup = value; }
        internal static void Invoke(OptionsColumn options, DefaultBoolean value) { options.AllowGroup = value; }
    }

    internal static class InstanceHolder0842
    {
        internal static void Apply(OptionsColumn options, bool value) { options.AllowMove = value; }
        internal static void Invoke(OptionsColumn options, bool value) { options.AllowMove = value; }
    }

    internal static class AllowSortSetter
    {
        /// <summary>
        /// Only an Invoke entry point exists here, unlike the paired setters around it.
        /// </summary>
        internal static void Invoke(OptionsColumn options, DefaultBoolean value) { options.AllowSort = value; }
    }

    internal static class InstanceHolder014
    {
        internal static void Apply(OptionsColumn options, DefaultBoolean value) { options.Printable = value; }
        internal static void Invoke(OptionsColumn options, DefaultBoolean value) { options.Printable = value; }
    }

    internal static class InstanceHolder092
    {
        internal static void Apply(OptionsColumn options, bool value) { options.ReadOnly = value; }
        internal static void Invoke(OptionsColumn options, bool value) { options.ReadOnly = value; }
    }

    internal static class AllowFilterSetter
    {
        /// <summary>
        /// Turns the column's header filter button on or off; like AllowSortSetter, it has only
        /// Invoke.
        /// </summary>
        internal static void Invoke(OptionsColumnFilter options, bool value) { options.AllowFilter = value; }
    }

    internal static class Holder007
    {
        internal static void Apply(TextOptions options, HorzAlignment value) { options.HAlignment = value; }
        internal static void Invoke(TextOptions options, HorzAlignment value) { options.HAlignment = value; }
    }

    internal static class TrimmingSetter
    {
        internal static void Apply(TextOptions options, Trimming value) { options.Trimming = value; }
        /// <summary>
        /// Trimming sets how text that does not fit is cut, for example with an ellipsis at the
        /// character or word boundary.
        /// </summary>
        internal static void Invoke(TextOptions options, Trimming value) { options.Trimming = value; }
    }

    internal static class AppearanceOptionsGetter
    {
        internal static AppearanceOptions Apply(AppearanceObject appearance) { return appearance.Options; }
        /// <summary>
        /// Returns the appearance's Options, whose Use flags such as UseBackColor decide whether
        /// the appearance's own values replace the defaults.
        /// </summary>
        internal static AppearanceOptions Invoke(AppearanceObject appearance) { return appearance.Options; }
    }

    internal static class GridBandFactory
    {
        internal static GridBand Call() { return new GridBand(); }
        /// <summary>
        /// A new band starts empty; InstanceHolder34 fills its Columns, and BandAdder attaches it
        /// to a view's or parent band's collection.
        /// </summary>
        internal static GridBand Invoke() { return new GridBand(); }
    }

    internal static class InstanceHolder34
    {
        internal static void Apply(GridBandColumnCollection columns, BandedGridColumn column) { columns.Add(column); }
        internal static void Invoke(GridBandColumnCollection columns, BandedGridColumn column) { columns.Add(column); }
    }

    internal static class BandAdder
    {
        internal static GridBand Apply(GridBandCollection bands, GridBand band) { return bands.Add(band); }
        /// <summary>
        /// Returns whatever the band collection's Add returns, so the result can be chained into
        /// band option setters.
        /// </summary>
        internal static GridBand Invoke(GridBandCollection bands, GridBand band) { return bands.Add(band); }
    }

    internal static class ComponentHolder096
    {
        internal static void Apply(OptionsBand options, bool value) { options.AllowMove = value; }
        /// <summary>
        /// Band options: moving the band, pressing its header, resizing it, and listing it in the
        /// customization form.
        /// </summary>
        internal static void Invoke(OptionsBand options, bool value) { options.AllowMove = value; }
    }

    internal static class AllowPressSetter
    {
        internal static void Apply(OptionsBand options, bool value) { options.AllowPress = value; }
        internal static void Invoke(OptionsBand options, bool value) { options.AllowPress = value; }
    }

    internal static class InstanceHolder074
    {
        internal static void Apply(OptionsBand options, bool value) { options.AllowSize = value; }
        internal static void Invoke(OptionsBand options, bool value) { options.AllowSize = value; }
    }

    internal static class InstanceHolder040
    {
        internal static void Apply(OptionsBand options, bool value) { options.ShowInCustomizationForm = value; }
        internal static void Invoke(OptionsBand options, bool value) { options.ShowInCustomizationForm = value; }
    }
}
