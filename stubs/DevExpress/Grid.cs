// Stand-in for DevExpress: the grid control (a DataGridView that shows its main view's rows), its columns and the data types they use.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
    public enum ColumnSortOrder { None, Ascending, Descending }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public partial class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow) { Action = action; ControllerRow = controllerRow; }
        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }

    public partial class DataColumnInfo
    {
        public DataColumnInfo(PropertyDescriptor descriptor) { PropertyDescriptor = descriptor; }
        public PropertyDescriptor PropertyDescriptor { get; }
        public string Name { get { return PropertyDescriptor.Name; } }
        public string Caption { get { return PropertyDescriptor.DisplayName; } }
        public Type Type { get { return PropertyDescriptor.PropertyType; } }
    }
}

namespace DevExpress.XtraGrid
{
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;

    public enum ColumnGroupInterval { Default, Value, Date, DateMonth, DateYear, DateRange, Alphabetical, DisplayText }

    public partial class GridControl : UserControl
    {
        public const int InvalidRowHandle = int.MinValue;

        private readonly GridSurface surface;
        private BaseView mainView;
        private object dataSource;

        /// <summary>
        /// This stub shows rows through a standard DataGridView in virtual mode that asks the main
        /// view for each cell value, unlike DevExpress, whose grid control paints its views itself.
        /// </summary>
        public GridControl()
        {
            surface = new GridSurface(this) { Dock = DockStyle.Fill };
            Controls.Add(surface);
        }

        public Repository.ViewRepositoryCollection ViewCollection { get; } = new Repository.ViewRepositoryCollection();

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value == null)
                {
                    surface.Rebuild();
                    return;
                }
                value.GridControl = this;
                if (!ViewCollection.Contains(value))
                    ViewCollection.Add(value);
                value.SetDataSource(dataSource);
            }
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                mainView?.SetDataSource(value);
            }
        }

        public override bool AllowDrop
        {
            get { return base.AllowDrop; }
            set { base.AllowDrop = value; surface.AllowDrop = value; }
        }

        internal DataGridView Surface { get { return surface; } }

        internal void RebuildSurface() { surface.Rebuild(); }

        internal void RefreshSurface() { surface.RefreshRows(); }

        internal void RefreshSurfaceRow(int rowHandle)
        {
            if (rowHandle >= 0 && rowHandle < surface.RowCount)
                surface.InvalidateRow(rowHandle);
        }

        internal void SyncSurfaceState() { surface.SyncState(); }

        private sealed class GridSurface : DataGridView
        {
            private readonly GridControl owner;
            private bool synchronizing;

            public GridSurface(GridControl owner)
            {
                this.owner = owner;
                VirtualMode = true;
                AutoGenerateColumns = false;
                AllowUserToAddRows = false;
                AllowUserToDeleteRows = false;
                AllowUserToResizeRows = false;
                SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                MultiSelect = true;
                BorderStyle = BorderStyle.None;
                BackgroundColor = SystemColors.Window;
                RowHeadersWidth = 24;
                DoubleBuffered = true;
            }

            private GridView View { get { return owner.MainView as GridView; } }

            private static GridColumn ColumnAt(DataGridViewColumn column) { return column?.Tag as GridColumn; }

            public void Rebuild()
            {
                synchronizing = true;
                try
                {
                    RowCount = 0;
                    Columns.Clear();
                    GridView view = View;
                    if (view == null)
                        return;
                    foreach (GridColumn column in view.GetVisibleColumns())
                    {
                        // Only boolean columns get a check box here and every other column gets
                        // plain text, unlike DevExpress, which picks an editor to suit each
                        // column's type, such as a date editor for dates.
                        DataGridViewColumn shown = view.GetColumnType(column) == typeof(bool) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                        shown.Name = column.FieldName;
                        shown.HeaderText = string.IsNullOrEmpty(column.Caption) ? column.FieldName : column.Caption;
                        shown.Width = Math.Max(column.Width, shown.MinimumWidth);
                        // Header clicks never sort in this stub, unlike a DevExpress grid view,
                        // which sorts by a clicked column header when sorting is allowed.
                        shown.SortMode = DataGridViewColumnSortMode.NotSortable;
                        shown.Tag = column;
                        Columns.Add(shown);
                    }
                }
                finally
                {
                    synchronizing = false;
                }
                RefreshRows();
            }

            public void RefreshRows()
            {
                GridView view = View;
                int rowCount = view == null || ColumnCount == 0 ? 0 : view.RowCount;
                synchronizing = true;
                try
                {
                    if (RowCount != rowCount)
                        RowCount = rowCount;
                    if (RowCount > 0)
                        UpdateRowHeightInfo(0, true);
                }
                finally
                {
                    synchronizing = false;
                }
                SyncState();
                Invalidate();
            }

            public void SyncState()
            {
                GridView view = View;
                if (view == null || synchronizing)
                    return;
                synchronizing = true;
                try
                {
                    int focused = view.FocusedRowHandle;
                    if (focused >= 0 && focused < RowCount && ColumnCount > 0)
                    {
                        int columnIndex = CurrentCell != null ? CurrentCell.ColumnIndex : 0;
                        CurrentCell = this[columnIndex, focused];
                    }
                    else if (CurrentCell != null)
                    {
                        CurrentCell = null;
                    }
                    HashSet<int> selected = new HashSet<int>(view.GetSelectedRows());
                    for (int index = 0; index < RowCount; index++)
                    {
                        bool isSelected = selected.Contains(index);
                        if (Rows[index].Selected != isSelected)
                            Rows[index].Selected = isSelected;
                    }
                }
                finally
                {
                    synchronizing = false;
                }
            }

            protected override void OnCurrentCellChanged(EventArgs e)
            {
                base.OnCurrentCellChanged(e);
                GridView view = View;
                if (synchronizing || view == null)
                    return;
                synchronizing = true;
                try
                {
                    if (CurrentCell != null)
                    {
                        view.FocusedColumn = ColumnAt(Columns[CurrentCell.ColumnIndex]);
                        view.FocusedRowHandle = CurrentCell.RowIndex;
                    }
                }
                finally
                {
                    synchronizing = false;
                }
            }

            protected override void OnSelectionChanged(EventArgs e)
            {
                base.OnSelectionChanged(e);
                GridView view = View;
                if (synchronizing || view == null)
                    return;
                synchronizing = true;
                try
                {
                    view.SetSelection(SelectedRows.Cast<DataGridViewRow>().Select(row => row.Index));
                }
                finally
                {
                    synchronizing = false;
                }
            }

            protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
            {
                base.OnCellValueNeeded(e);
                GridView view = View;
                GridColumn column = ColumnAt(Columns[e.ColumnIndex]);
                if (view != null && column != null)
                    e.Value = view.GetRowCellValue(e.RowIndex, column);
            }

            protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e)
            {
                base.OnCellValuePushed(e);
                GridView view = View;
                GridColumn column = ColumnAt(Columns[e.ColumnIndex]);
                if (view != null && column != null)
                    view.SetRowCellValue(e.RowIndex, column, e.Value);
            }

            protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
            {
                base.OnCellBeginEdit(e);
                GridColumn column = ColumnAt(Columns[e.ColumnIndex]);
                // Editing is blocked here only by the column's ReadOnly flag; DevExpress also
                // keeps the editor closed when the column's AllowEdit or the view's Editable
                // option is cleared.
                if (column != null && column.OptionsColumn.ReadOnly)
                    e.Cancel = true;
            }

            protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
            {
                base.OnCellFormatting(e);
                GridView view = View;
                if (view == null || e.RowIndex < 0 || e.ColumnIndex < 0)
                    return;
                Utils.AppearanceObject appearance = view.GetRowCellAppearance(e.RowIndex, ColumnAt(Columns[e.ColumnIndex]));
                if (!appearance.BackColor.IsEmpty)
                {
                    e.CellStyle.BackColor = appearance.BackColor;
                    e.CellStyle.SelectionBackColor = appearance.BackColor;
                }
                if (!appearance.ForeColor.IsEmpty)
                {
                    e.CellStyle.ForeColor = appearance.ForeColor;
                    e.CellStyle.SelectionForeColor = appearance.ForeColor;
                }
                if (appearance.Font != null)
                    e.CellStyle.Font = appearance.Font;
            }

            protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
            {
                base.OnCellPainting(e);
                GridView view = View;
                if (view == null || e.RowIndex < 0 || e.ColumnIndex < 0 || e.Handled)
                    return;
                GridColumn column = ColumnAt(Columns[e.ColumnIndex]);
                RowCellCustomDrawEventArgs args = new RowCellCustomDrawEventArgs(new Utils.Drawing.GraphicsCache(e.Graphics), e.CellBounds, view.GetRowCellAppearance(e.RowIndex, column), e.RowIndex, column, e.Value, Convert.ToString(e.FormattedValue));
                view.RaiseCustomDrawCell(args);
                e.Handled = args.Handled;
            }

            protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
            {
                base.OnRowPostPaint(e);
                GridView view = View;
                if (view == null)
                    return;
                string previewText = view.GetRowPreviewDisplayText(e.RowIndex);
                int previewHeight = PreviewHeight(view, e.RowIndex, previewText);
                if (previewHeight <= 0)
                    return;
                RowObjectCustomDrawEventArgs args = new RowObjectCustomDrawEventArgs(new Utils.Drawing.GraphicsCache(e.Graphics), new Rectangle(e.RowBounds.X, e.RowBounds.Bottom - previewHeight, e.RowBounds.Width, previewHeight), view.GetRowCellAppearance(e.RowIndex, null), e.RowIndex);
                view.RaiseCustomDrawRowPreview(args);
                if (args.Handled || string.IsNullOrWhiteSpace(previewText))
                    return;
                Rectangle previewBounds = new Rectangle(e.RowBounds.X + RowHeadersWidth, e.RowBounds.Bottom - previewHeight, e.RowBounds.Width - RowHeadersWidth, previewHeight);
                Utils.AppearanceObject appearance = view.GetRowCellAppearance(e.RowIndex, null);
                TextRenderer.DrawText(e.Graphics, previewText, appearance.Font ?? Font, previewBounds, appearance.ForeColor.IsEmpty ? ForeColor : appearance.ForeColor, TextFormatFlags.WordBreak);
            }

            protected override void OnRowHeightInfoNeeded(DataGridViewRowHeightInfoNeededEventArgs e)
            {
                base.OnRowHeightInfoNeeded(e);
                GridView view = View;
                if (view == null)
                    return;
                RowHeightEventArgs args = new RowHeightEventArgs(e.RowIndex, RowTemplate.Height);
                view.RaiseCalcRowHeight(args);
                e.Height = Math.Max(args.RowHeight, e.MinimumHeight) + PreviewHeight(view, e.RowIndex, view.GetRowPreviewDisplayText(e.RowIndex));
            }

            // The preview section below a row's cells takes one line for each line of the row's preview text.
            private int PreviewHeight(GridView view, int rowIndex, string previewText)
            {
                return string.IsNullOrEmpty(previewText) ? 0 : previewText.Split('\n').Length * (view.GetRowCellAppearance(rowIndex, null).Font ?? Font).Height;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                GridView view = View;
                if (view != null)
                {
                    Color emptyColor = view.Appearance.Empty.BackColor;
                    if (!emptyColor.IsEmpty && BackgroundColor != emptyColor)
                        BackgroundColor = emptyColor;
                    Utils.AppearanceObject header = view.Appearance.HeaderPanel;
                    if (!header.BackColor.IsEmpty && ColumnHeadersDefaultCellStyle.BackColor != header.BackColor)
                    {
                        EnableHeadersVisualStyles = false;
                        ColumnHeadersDefaultCellStyle.BackColor = header.BackColor;
                    }
                    if (!header.ForeColor.IsEmpty && ColumnHeadersDefaultCellStyle.ForeColor != header.ForeColor)
                        ColumnHeadersDefaultCellStyle.ForeColor = header.ForeColor;
                }
                base.OnPaint(e);
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                Utils.DXMouseEventArgs args = new Utils.DXMouseEventArgs(e);
                View?.RaiseMouseDown(args);
                if (!args.Handled)
                    base.OnMouseDown(e);
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                Utils.DXMouseEventArgs args = new Utils.DXMouseEventArgs(e);
                View?.RaiseMouseMove(args);
                if (!args.Handled)
                    base.OnMouseMove(e);
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                Utils.DXMouseEventArgs args = new Utils.DXMouseEventArgs(e);
                View?.RaiseMouseUp(args);
                if (!args.Handled)
                    base.OnMouseUp(e);
                if (e.Button == MouseButtons.Right)
                    View?.ShowPopupMenu(e.Location);
            }

            protected override void OnMouseLeave(EventArgs e)
            {
                base.OnMouseLeave(e);
                View?.RaiseMouseLeave(e);
            }

            protected override void OnClick(EventArgs e)
            {
                base.OnClick(e);
                View?.RaiseClick(e);
            }

            protected override void OnDoubleClick(EventArgs e)
            {
                base.OnDoubleClick(e);
                View?.RaiseDoubleClick(e);
            }

            protected override void OnDragEnter(DragEventArgs drgevent) { owner.OnDragEnter(drgevent); }

            protected override void OnDragOver(DragEventArgs drgevent) { owner.OnDragOver(drgevent); }

            protected override void OnDragDrop(DragEventArgs drgevent) { owner.OnDragDrop(drgevent); }

            protected override void OnDragLeave(EventArgs e) { owner.OnDragLeave(e); }
        }
    }
}

namespace DevExpress.XtraGrid.Repository
{
    using DevExpress.XtraGrid.Views.Base;

    public partial class ViewRepositoryCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views)
                Add(view);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    using DevExpress.Data;
    using DevExpress.XtraGrid.Views.Base;

    public partial class OptionsColumn
    {
        public bool ReadOnly { get; set; }
    }

    public partial class GridColumn
    {
        private string caption;
        private bool visible;
        private int visibleIndex = -1;
        private int width = 75;

        public ColumnView View { get; internal set; }
        public string FieldName { get; set; } = string.Empty;
        public UnboundColumnType UnboundType { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

        public string Caption
        {
            get { return caption; }
            set { caption = value; View?.OnColumnsChanged(); }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value)
                    return;
                visible = value;
                visibleIndex = value && View != null ? View.Columns.Count(column => column.Visible) - 1 : value ? 0 : -1;
                View?.OnColumnsChanged();
            }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set
            {
                // Other columns keep their indexes in this stub, so two visible columns can share
                // one; DevExpress shifts the other visible columns to make room for the moved one.
                visibleIndex = value;
                visible = value >= 0;
                View?.OnColumnsChanged();
            }
        }

        public int Width
        {
            get { return width; }
            set { width = value; View?.OnColumnsChanged(); }
        }

        public int VisibleWidth
        {
            get
            {
                if (!Visible)
                    return 0;
                DataGridView surface = View?.GridControl?.Surface;
                DataGridViewColumn shown = surface?.Columns.Cast<DataGridViewColumn>().FirstOrDefault(column => column.Tag == this);
                return shown != null ? shown.Width : Width;
            }
        }

        public override string ToString() { return string.IsNullOrEmpty(Caption) ? FieldName : Caption; }
    }

    public partial class GridColumnCollection : Collection<GridColumn>
    {
        private readonly ColumnView view;

        public GridColumnCollection(ColumnView view) { this.view = view; }

        public GridColumn this[string fieldName]
        {
            get { return this.FirstOrDefault(column => column.FieldName == fieldName); }
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.View = view;
            view.OnColumnsChanged();
        }

        protected override void SetItem(int index, GridColumn item)
        {
            base.SetItem(index, item);
            item.View = view;
            view.OnColumnsChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            view.OnColumnsChanged();
        }

        protected override void ClearItems()
        {
            foreach (GridColumn column in this)
                column.View = null;
            base.ClearItems();
            view.OnColumnsChanged();
        }
    }

    public partial class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    public partial class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        private readonly ColumnView view;

        public GridColumnSortInfoCollection(ColumnView view) { this.view = view; }

        protected override void InsertItem(int index, GridColumnSortInfo item) { base.InsertItem(index, item); view.RefreshData(); }

        protected override void SetItem(int index, GridColumnSortInfo item) { base.SetItem(index, item); view.RefreshData(); }

        protected override void RemoveItem(int index) { base.RemoveItem(index); view.RefreshData(); }

        protected override void ClearItems() { base.ClearItems(); view.RefreshData(); }
    }
}
