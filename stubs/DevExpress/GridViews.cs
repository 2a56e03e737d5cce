// Stand-in for DevExpress: the grid views (rows of a data source, filtered, sorted, focused and selected), bands, view infos, hit infos and their events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Views.Base
{
    using DevExpress.Data;
    using DevExpress.Data.Filtering;
    using DevExpress.Utils;
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraGrid.Columns;

    public enum ScrollVisibility { Auto, Never, Always }
    public enum GridAnimationType { Default, NeverAnimate, AnimateAllContent, AnimateFocusedItem }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public partial class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance) { Cache = cache; Bounds = bounds; Appearance = appearance; }
        public GraphicsCache Cache { get; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public bool Handled { get; set; }
    }

    public partial class RowCellCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object cellValue, string displayText)
            : base(cache, bounds, appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            DisplayText = displayText;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
    }

    public partial class RowObjectCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowObjectCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle) : base(cache, bounds, appearance) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }

    public partial class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public partial class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, object value, bool isGetData)
        {
            Column = column;
            ListSourceRowIndex = listSourceRowIndex;
            Row = row;
            Value = value;
            IsGetData = isGetData;
        }

        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Row { get; }
        public object Value { get; set; }
        public bool IsGetData { get; }
        public bool IsSetData { get { return !IsGetData; } }
    }

    public abstract partial class BaseView : Component
    {
        public GridControl GridControl { get; internal set; }
        public string ViewCaption { get; set; }

        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseMove;
        public event MouseEventHandler MouseUp;
        public event EventHandler MouseLeave;
        public event EventHandler Click;
        public event EventHandler DoubleClick;

        internal void RaiseMouseDown(MouseEventArgs e) { MouseDown?.Invoke(this, e); }
        internal void RaiseMouseMove(MouseEventArgs e) { MouseMove?.Invoke(this, e); }
        internal void RaiseMouseUp(MouseEventArgs e) { MouseUp?.Invoke(this, e); }
        internal void RaiseMouseLeave(EventArgs e) { MouseLeave?.Invoke(this, e); }
        internal void RaiseClick(EventArgs e) { Click?.Invoke(this, e); }
        internal void RaiseDoubleClick(EventArgs e) { DoubleClick?.Invoke(this, e); }

        internal abstract void SetDataSource(object dataSource);

        public abstract void RefreshData();

        /// <summary>
        /// Each call builds a new view info in this stub, while DevExpress returns the view's own
        /// view info object.
        /// </summary>
        public virtual ViewInfo.BaseViewInfo GetViewInfo() { return new ViewInfo.BaseViewInfo(this); }
    }

    public abstract partial class ColumnView : BaseView
    {
        private object dataSource;
        private IList list;
        private PropertyDescriptorCollection properties;
        private List<int> rows = new List<int>();
        private Dictionary<int, int> handles = new Dictionary<int, int>();
        private readonly HashSet<object> selectedRows = new HashSet<object>();
        private int focusedRowHandle = GridControl.InvalidRowHandle;
        private GridColumn focusedColumn;
        private CriteriaOperator activeFilterCriteria;
        private string findFilterText = string.Empty;
        private Func<GridColumn, bool> isSearchColumn;

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
        }

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        public object DataSource { get { return dataSource; } }
        public int RowCount { get { return rows.Count; } }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event EventHandler ColumnFilterChanged;

        public GridColumn FocusedColumn
        {
            get { return focusedColumn ?? GetVisibleColumns().FirstOrDefault(); }
            set { focusedColumn = value; }
        }

        /// <summary>
        /// Any value that is not a data row handle here becomes the invalid handle. DevExpress also
        /// accepts group row handles, but this stub has no grouping and no group rows.
        /// </summary>
        public int FocusedRowHandle
        {
            get { return focusedRowHandle; }
            set
            {
                int handle = IsDataRow(value) ? value : GridControl.InvalidRowHandle;
                if (handle == focusedRowHandle)
                    return;
                int previous = focusedRowHandle;
                focusedRowHandle = handle;
                GridControl?.SyncSurfaceState();
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, handle));
            }
        }

        public CriteriaOperator ActiveFilterCriteria
        {
            get { return activeFilterCriteria; }
            set
            {
                activeFilterCriteria = value;
                RefreshData();
                ColumnFilterChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal override void SetDataSource(object dataSource)
        {
            if (list is IBindingList previousList)
                previousList.ListChanged -= OnListChanged;
            this.dataSource = dataSource;
            list = dataSource == null ? null : ListBindingHelper.GetList(dataSource) as IList;
            properties = list == null ? null : ListBindingHelper.GetListItemProperties(list);
            if (list is IBindingList boundList)
                boundList.ListChanged += OnListChanged;
            selectedRows.Clear();
            if (Columns.Count == 0 && properties != null)
            {
                foreach (PropertyDescriptor property in properties)
                {
                    if (!typeof(IList).IsAssignableFrom(property.PropertyType))
                        Columns.Add(new GridColumn { FieldName = property.Name, Caption = property.DisplayName, Visible = true });
                }
            }
            OnColumnsChanged();
            RefreshData();
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            RefreshData();
        }

        internal virtual void OnColumnsChanged()
        {
            if (GridControl != null && GridControl.MainView == this)
                GridControl.RebuildSurface();
        }

        internal virtual IEnumerable<GridColumn> GetVisibleColumns()
        {
            return Columns.Where(column => column.Visible).OrderBy(column => column.VisibleIndex).ToList();
        }

        internal Type GetColumnType(GridColumn column)
        {
            switch (column.UnboundType)
            {
                case UnboundColumnType.Integer: return typeof(int);
                case UnboundColumnType.Decimal: return typeof(decimal);
                case UnboundColumnType.DateTime: return typeof(DateTime);
                case UnboundColumnType.String: return typeof(string);
                case UnboundColumnType.Boolean: return typeof(bool);
                case UnboundColumnType.Object: return typeof(object);
            }
            PropertyDescriptor property = properties?.Find(column.FieldName, false);
            return property == null ? typeof(object) : Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
        }

        public override void RefreshData()
        {
            object focusedRow = GetRow(focusedRowHandle);
            int previousHandle = focusedRowHandle;
            SetRows(Enumerable.Range(0, list?.Count ?? 0).ToList());
            List<int> fitting = rows.Where(RowFits).ToList();
            List<GridColumnSortInfo> sorting = SortInfo.Where(info => info.Column != null && info.SortOrder != ColumnSortOrder.None).ToList();
            if (sorting.Count > 0)
            {
                Dictionary<int, object[]> keys = fitting.ToDictionary(index => index, index => sorting.Select(info => GetListValue(index, info.Column)).ToArray());
                fitting = fitting.OrderBy(index => keys[index], Comparer<object[]>.Create((first, second) => CompareKeys(first, second, sorting))).ToList();
            }
            SetRows(fitting);
            HashSet<object> shownRows = new HashSet<object>(rows.Select(index => list[index]));
            selectedRows.IntersectWith(shownRows);
            int found = FindHandle(focusedRow);
            focusedRowHandle = found != GridControl.InvalidRowHandle ? found : rows.Count == 0 ? GridControl.InvalidRowHandle : Math.Max(0, Math.Min(previousHandle, rows.Count - 1));
            GridControl?.RefreshSurface();
            if (focusedRowHandle != previousHandle || GetRow(focusedRowHandle) != focusedRow)
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previousHandle, focusedRowHandle));
        }

        private void SetRows(List<int> listIndexes)
        {
            rows = listIndexes;
            handles = new Dictionary<int, int>();
            for (int handle = 0; handle < rows.Count; handle++)
                handles[rows[handle]] = handle;
        }

        private int FindHandle(object row)
        {
            if (row == null)
                return GridControl.InvalidRowHandle;
            for (int handle = 0; handle < rows.Count; handle++)
            {
                if (Equals(list[rows[handle]], row))
                    return handle;
            }
            return GridControl.InvalidRowHandle;
        }

        private static int CompareKeys(object[] first, object[] second, List<GridColumnSortInfo> sorting)
        {
            for (int index = 0; index < sorting.Count; index++)
            {
                int result = CriteriaOperator.CompareValues(first[index], second[index]);
                if (result != 0)
                    return sorting[index].SortOrder == ColumnSortOrder.Descending ? -result : result;
            }
            return 0;
        }

        private bool RowFits(int listIndex)
        {
            if (!ReferenceEquals(activeFilterCriteria, null) && !activeFilterCriteria.Fit(fieldName => GetListValue(listIndex, fieldName)))
                return false;
            if (string.IsNullOrEmpty(findFilterText))
                return true;
            return GetVisibleColumns()
                .Where(column => isSearchColumn == null || isSearchColumn(column))
                .Any(column => Convert.ToString(GetListValue(listIndex, column)).IndexOf(findFilterText, StringComparison.CurrentCultureIgnoreCase) >= 0);
        }

        /// <summary>
        /// Here the find text must appear as one plain substring in a searched column, ignoring
        /// case. DevExpress parses the find panel text into words and conditions.
        /// </summary>
        internal void ApplyFindFilter(string text, Func<GridColumn, bool> isSearchColumn)
        {
            findFilterText = text ?? string.Empty;
            this.isSearchColumn = isSearchColumn;
            RefreshData();
        }

        private object GetListValue(int listIndex, string fieldName)
        {
            GridColumn column = Columns[fieldName];
            return column != null ? GetListValue(listIndex, column) : properties?.Find(fieldName, false)?.GetValue(list[listIndex]);
        }

        private object GetListValue(int listIndex, GridColumn column)
        {
            object row = list[listIndex];
            if (column.UnboundType != UnboundColumnType.Bound)
            {
                CustomColumnDataEventArgs args = new CustomColumnDataEventArgs(column, listIndex, row, null, true);
                CustomUnboundColumnData?.Invoke(this, args);
                return args.Value;
            }
            return properties?.Find(column.FieldName, false)?.GetValue(row);
        }

        public bool IsDataRow(int rowHandle) { return rowHandle >= 0 && rowHandle < rows.Count; }

        /// <summary>
        /// Only data rows count as valid here. DevExpress also accepts group row handles, which
        /// this stub never creates.
        /// </summary>
        public bool IsValidRowHandle(int rowHandle) { return IsDataRow(rowHandle); }

        public object GetRow(int rowHandle) { return IsDataRow(rowHandle) && rows[rowHandle] < list.Count ? list[rows[rowHandle]] : null; }

        public DataRow GetDataRow(int rowHandle) { return (GetRow(rowHandle) as DataRowView)?.Row; }

        public int GetDataSourceRowIndex(int rowHandle) { return IsDataRow(rowHandle) ? rows[rowHandle] : GridControl.InvalidRowHandle; }

        public int GetRowHandle(int dataSourceIndex) { return handles.TryGetValue(dataSourceIndex, out int handle) ? handle : GridControl.InvalidRowHandle; }

        public object GetRowCellValue(int rowHandle, GridColumn column) { return IsDataRow(rowHandle) && column != null ? GetListValue(rows[rowHandle], column) : null; }

        public object GetRowCellValue(int rowHandle, string fieldName) { return IsDataRow(rowHandle) ? GetListValue(rows[rowHandle], fieldName) : null; }

        /// <summary>
        /// The text comes only from Convert.ToString of the cell value. DevExpress applies the
        /// column's display format and in-place editor when it builds display text.
        /// </summary>
        public string GetRowCellDisplayText(int rowHandle, GridColumn column) { return Convert.ToString(GetRowCellValue(rowHandle, column)); }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (!IsDataRow(rowHandle) || column == null)
                return;
            int listIndex = rows[rowHandle];
            object row = list[listIndex];
            if (column.UnboundType != UnboundColumnType.Bound)
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, listIndex, row, value, false));
            else
                properties?.Find(column.FieldName, false)?.SetValue(row, value ?? DBNull.Value);
            GridControl?.RefreshSurfaceRow(rowHandle);
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            GridColumn column = Columns[fieldName];
            if (column != null)
                SetRowCellValue(rowHandle, column, value);
            else if (IsDataRow(rowHandle))
                properties?.Find(fieldName, false)?.SetValue(list[rows[rowHandle]], value ?? DBNull.Value);
        }

        public void RefreshRow(int rowHandle)
        {
            GridControl?.RefreshSurfaceRow(rowHandle);
        }

        public int[] GetSelectedRows()
        {
            return Enumerable.Range(0, rows.Count).Where(IsRowSelected).ToArray();
        }

        public bool IsRowSelected(int rowHandle)
        {
            return IsDataRow(rowHandle) && selectedRows.Contains(list[rows[rowHandle]]);
        }

        /// <summary>
        /// This stub selects a row without checking multi-selection options. In DevExpress,
        /// SelectRow does nothing when multiple row selection is off.
        /// </summary>
        public void SelectRow(int rowHandle)
        {
            if (!IsDataRow(rowHandle) || !selectedRows.Add(list[rows[rowHandle]]))
                return;
            GridControl?.SyncSurfaceState();
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Add, rowHandle));
        }

        public void ClearSelection()
        {
            SetSelection(Enumerable.Empty<int>());
            GridControl?.SyncSurfaceState();
        }

        internal void SetSelection(IEnumerable<int> rowHandles)
        {
            selectedRows.Clear();
            foreach (int rowHandle in rowHandles.Where(IsDataRow))
                selectedRows.Add(list[rows[rowHandle]]);
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle));
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
    public partial class BaseViewInfo
    {
        public BaseViewInfo(BaseView view) { View = view; }
        public BaseView View { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.Utils;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Menu;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;

    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    [Flags] public enum ScrollStyleFlags { None = 0, LiveVertScroll = 1, LiveHorzScroll = 2 }
    public enum GridEditingMode { Default, Inplace, EditForm, EditFormInplace, EditFormInplaceHideCurrentRow }
    public enum GroupDrawMode { Default, Standard, Office }
    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }
    public enum NewItemRowPosition { None, Top, Bottom }
    public enum GridMenuType { User, Summary, Column, Group, Row }

    public delegate void CalcPreviewTextEventHandler(object sender, CalcPreviewTextEventArgs e);
    public delegate void RowHeightEventHandler(object sender, RowHeightEventArgs e);
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public partial class CalcPreviewTextEventArgs : EventArgs
    {
        public CalcPreviewTextEventArgs(int rowHandle, int dataSourceRowIndex, object row, string previewText)
        {
            RowHandle = rowHandle;
            DataSourceRowIndex = dataSourceRowIndex;
            Row = row;
            PreviewText = previewText;
        }

        public int RowHandle { get; }
        public int DataSourceRowIndex { get; }
        public object Row { get; }
        public string PreviewText { get; set; }
    }

    public partial class RowHeightEventArgs : EventArgs
    {
        public RowHeightEventArgs(int rowHandle, int rowHeight) { RowHandle = rowHandle; RowHeight = rowHeight; }
        public int RowHandle { get; }
        public int RowHeight { get; set; }
    }

    public partial class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance) { RowHandle = rowHandle; Column = column; Appearance = appearance; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; }
    }

    public partial class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType menuType, GridViewMenu menu, GridHitInfo hitInfo, Point point)
        {
            MenuType = menuType;
            Menu = menu;
            HitInfo = hitInfo;
            Point = point;
        }

        public GridMenuType MenuType { get; }
        public GridViewMenu Menu { get; set; }
        public GridHitInfo HitInfo { get; }
        public Point Point { get; }
        public bool Allow { get; set; } = true;
    }

    public partial class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
    }

    public partial class GridView : ColumnView
    {
        public GridView() { Appearance = CreateAppearance(); }

        public GridViewAppearances Appearance { get; }
        /// <summary>
        /// This stub returns the same object as Appearance. DevExpress builds separate paint
        /// appearances that combine the view's settings with the skin.
        /// </summary>
        public GridViewAppearances PaintAppearance { get { return Appearance; } }

        public event CalcPreviewTextEventHandler CalcPreviewText;
        public event RowHeightEventHandler CalcRowHeight;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowObjectCustomDrawEventHandler CustomDrawRowPreview;
        public event RowCellStyleEventHandler RowCellStyle;
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        internal virtual GridViewAppearances CreateAppearance() { return new GridViewAppearances(); }

        internal void RaiseCustomDrawCell(RowCellCustomDrawEventArgs e) { CustomDrawCell?.Invoke(this, e); }
        internal void RaiseCustomDrawRowPreview(RowObjectCustomDrawEventArgs e) { CustomDrawRowPreview?.Invoke(this, e); }
        internal void RaiseCalcRowHeight(RowHeightEventArgs e) { CalcRowHeight?.Invoke(this, e); }

        /// <summary>
        /// Preview text here always starts empty and is set only by CalcPreviewText handlers.
        /// DevExpress first takes it from the view's preview field.
        /// </summary>
        internal string GetRowPreviewDisplayText(int rowHandle)
        {
            CalcPreviewTextEventArgs args = new CalcPreviewTextEventArgs(rowHandle, GetDataSourceRowIndex(rowHandle), GetRow(rowHandle), string.Empty);
            CalcPreviewText?.Invoke(this, args);
            return args.PreviewText;
        }

        internal AppearanceObject GetRowCellAppearance(int rowHandle, GridColumn column)
        {
            AppearanceObject appearance = Appearance.Row.Clone();
            if (IsRowSelected(rowHandle))
            {
                appearance.Merge(Appearance.SelectedRow);
                if (Appearance.SelectedRow.BackColor.IsEmpty)
                    appearance.BackColor = SystemColors.Highlight;
            }
            if (rowHandle == FocusedRowHandle)
            {
                appearance.Merge(Appearance.FocusedRow);
                if (Appearance.FocusedRow.BackColor.IsEmpty)
                    appearance.BackColor = SystemColors.Highlight;
            }
            if (column == null)
                return appearance;
            RowCellStyleEventArgs args = new RowCellStyleEventArgs(rowHandle, column, appearance);
            RowCellStyle?.Invoke(this, args);
            return args.Appearance;
        }

        public GridHitInfo CalcHitInfo(Point point)
        {
            GridHitInfo info = new GridHitInfo();
            FillHitInfo(info, point);
            return info;
        }

        /// <summary>
        /// Only column headers, the top-left header, cells and row headers of the backing
        /// DataGridView are recognised. DevExpress also reports zones such as the group panel,
        /// footer and filter panel.
        /// </summary>
        internal void FillHitInfo(GridHitInfo info, Point point)
        {
            info.View = this;
            info.HitPoint = point;
            info.RowHandle = GridControl.InvalidRowHandle;
            if (GridControl == null || GridControl.MainView != this)
                return;
            DataGridView surface = GridControl.Surface;
            DataGridView.HitTestInfo hit = surface.HitTest(point.X, point.Y);
            GridColumn column = hit.ColumnIndex >= 0 ? surface.Columns[hit.ColumnIndex].Tag as GridColumn : null;
            switch (hit.Type)
            {
                case DataGridViewHitTestType.ColumnHeader:
                    info.InColumnPanel = true;
                    info.InColumn = column != null;
                    info.Column = column;
                    break;
                case DataGridViewHitTestType.TopLeftHeader:
                    info.InColumnPanel = true;
                    break;
                case DataGridViewHitTestType.Cell:
                    info.InRow = true;
                    info.InRowCell = true;
                    info.RowHandle = hit.RowIndex;
                    info.Column = column;
                    break;
                case DataGridViewHitTestType.RowHeader:
                    info.InRow = true;
                    info.RowHandle = hit.RowIndex;
                    break;
            }
        }

        internal void ShowPopupMenu(Point point)
        {
            GridHitInfo hitInfo = CalcHitInfo(point);
            GridMenuType menuType = hitInfo.InColumnPanel ? GridMenuType.Column : hitInfo.InRow ? GridMenuType.Row : GridMenuType.User;
            GridViewMenu menu = menuType == GridMenuType.Column ? new GridViewColumnMenu(this) : null;
            PopupMenuShowingEventArgs args = new PopupMenuShowingEventArgs(menuType, menu, hitInfo, point);
            PopupMenuShowing?.Invoke(this, args);
            if (args.Allow && args.Menu != null && args.Menu.Items.Count > 0)
                args.Menu.Show(GridControl, point);
        }

        public override Base.ViewInfo.BaseViewInfo GetViewInfo() { return new GridViewInfo(this); }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    using DevExpress.Utils;
    using DevExpress.XtraGrid.Columns;

    public partial class GridHitInfo
    {
        public GridView View { get; set; }
        public Point HitPoint { get; set; }
        public int RowHandle { get; set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; set; }
        public bool InColumn { get; set; }
        public bool InColumnPanel { get; set; }
        public bool InRow { get; set; }
        public bool InRowCell { get; set; }
        public bool IsValid { get { return View != null; } }
    }

    public partial class GridRowInfo
    {
        public GridRowInfo(int rowHandle, Rectangle bounds, AppearanceObject appearance) { RowHandle = rowHandle; Bounds = bounds; Appearance = appearance; }
        public int RowHandle { get; }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
    }

    public partial class GridRowInfoCollection
    {
        private readonly GridView view;

        public GridRowInfoCollection(GridView view) { this.view = view; }

        /// <summary>The row's info while it is on screen, else null.</summary>
        public GridRowInfo GetInfoByHandle(int rowHandle)
        {
            DataGridView surface = view.GridControl?.Surface;
            if (surface == null || surface.RowCount == 0 || !view.IsDataRow(rowHandle))
                return null;
            int first = surface.FirstDisplayedScrollingRowIndex;
            if (rowHandle < first || rowHandle >= first + surface.DisplayedRowCount(true))
                return null;
            Rectangle bounds = surface.GetRowDisplayRectangle(rowHandle, false);
            AppearanceObject appearance = view.GetRowCellAppearance(rowHandle, null);
            appearance.BackColor = appearance.BackColor.IsEmpty ? SystemColors.Window : appearance.BackColor;
            appearance.ForeColor = appearance.ForeColor.IsEmpty ? SystemColors.WindowText : appearance.ForeColor;
            return new GridRowInfo(rowHandle, bounds, appearance);
        }
    }

    public partial class GridViewInfo : Base.ViewInfo.BaseViewInfo
    {
        public GridViewInfo(GridView view) : base(view) { RowsInfo = new GridRowInfoCollection(view); }

        public GridRowInfoCollection RowsInfo { get; }

        public int IndicatorWidth
        {
            get
            {
                DataGridView surface = View.GridControl?.Surface;
                return surface != null && surface.RowHeadersVisible ? surface.RowHeadersWidth : 0;
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    using System.Collections.ObjectModel;
    using DevExpress.Utils;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
    using DevExpress.XtraGrid.Views.Grid;

    public partial class BandedGridColumn : GridColumn
    {
        public GridBand OwnerBand { get; internal set; }
    }

    public partial class GridBandColumnCollection : Collection<BandedGridColumn>
    {
        private readonly GridBand band;

        public GridBandColumnCollection(GridBand band) { this.band = band; }

        protected override void InsertItem(int index, BandedGridColumn item)
        {
            base.InsertItem(index, item);
            item.OwnerBand = band;
            band.View?.OnColumnsChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].OwnerBand = null;
            base.RemoveItem(index);
            band.View?.OnColumnsChanged();
        }
    }

    public partial class GridBand
    {
        private bool visible = true;

        public GridBand() { Columns = new GridBandColumnCollection(this); }

        public BandedGridView View { get; internal set; }
        public GridBandColumnCollection Columns { get; }
        public string Caption { get; set; }
        public int Width { get; set; } = 75;

        public bool Visible
        {
            get { return visible; }
            set { visible = value; View?.OnColumnsChanged(); }
        }

        public override string ToString() { return Caption; }
    }

    public partial class GridBandCollection : Collection<GridBand>
    {
        private readonly BandedGridView view;

        public GridBandCollection(BandedGridView view) { this.view = view; }

        public new GridBand Add(GridBand band)
        {
            base.Add(band);
            return band;
        }

        protected override void InsertItem(int index, GridBand item)
        {
            base.InsertItem(index, item);
            item.View = view;
            view.OnColumnsChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            view.OnColumnsChanged();
        }
    }

    public partial class BandedViewAppearances : GridViewAppearances
    {
        public AppearanceObject BandPanel { get; } = new AppearanceObject();
    }

    public partial class BandedGridView : GridView
    {
        public BandedGridView() { Bands = new GridBandCollection(this); }

        public GridBandCollection Bands { get; }
        public new BandedViewAppearances Appearance { get { return (BandedViewAppearances)base.Appearance; } }
        public new BandedViewAppearances PaintAppearance { get { return Appearance; } }

        internal override GridViewAppearances CreateAppearance() { return new BandedViewAppearances(); }

        internal override IEnumerable<GridColumn> GetVisibleColumns()
        {
            if (Bands.Count == 0)
                return base.GetVisibleColumns();
            return Bands.Where(band => band.Visible).SelectMany(band => band.Columns.Where(column => column.Visible).OrderBy(column => column.VisibleIndex)).Cast<GridColumn>().ToList();
        }

        /// <summary>
        /// InBandPanel is never set, and Band comes only from the hit column's owner band.
        /// DevExpress also detects hits on band headers.
        /// </summary>
        public new BandedGridHitInfo CalcHitInfo(Point point)
        {
            BandedGridHitInfo info = new BandedGridHitInfo();
            FillHitInfo(info, point);
            info.Band = (info.Column as BandedGridColumn)?.OwnerBand;
            return info;
        }

        public override Base.ViewInfo.BaseViewInfo GetViewInfo() { return new BandedGridViewInfo(this); }
    }

    public partial class AdvBandedGridView : BandedGridView { }
}

namespace DevExpress.XtraGrid.Views.BandedGrid.ViewInfo
{
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;

    public partial class BandedGridHitInfo : GridHitInfo
    {
        public GridBand Band { get; set; }
        public bool InBandPanel { get; set; }
    }

    public partial class BandedGridViewInfo : GridViewInfo
    {
        public BandedGridViewInfo(BandedGridView view) : base(view) { }
    }
}
