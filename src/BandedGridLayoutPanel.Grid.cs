/*
 * Hosts a banded DevExpress grid that is bound to one table of the dock manager's DataSet and
 * draws each data row as preview text built from file name parts, linked values and a date. The
 * constructor builds the columns, menu items and grid, then wires view, grid, table, skin, save
 * and Load events to handlers across the partial class. The RowChanged subscriptions on two tables
 * and the skin subscription keep calling those handlers for as long as the control lives. The
 * row-height and row-drawing handlers both call CreateHeaderText and CreateDetailText, so they
 * measure and paint the same text. Reloading rows raises Refreshed, and a filter change rewrites
 * the caption with the visible row count.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;

namespace App.Grids
{
    public sealed partial class BandedGridLayoutPanel : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Brightness shift that OnRowCustomDraw passes to ColorHelper.ChangeBrightness when
        /// ColorHelper.IsDark reports the fore color as dark; LightColorShift is used in every
        /// other case.
        /// </summary>
        private const float DarkColorShift = 0.3f;
        private const float LightColorShift = -0.3f;

        private readonly IDockManager dockManager;
        private readonly BindingSource bindingSource;
        private readonly GridControl gridControl;
        private readonly AdvBandedGridView bandedView;
        private readonly TileBar tileBar = new TileBar();
        private readonly WindowsUIButtonPanel windowsButtonPanel = new WindowsUIButtonPanel();
        /// <summary>
        /// Keyed by object and read by IsTileChecked through ServiceHolder12 and ServiceHolder99;
        /// tileSelectionMap plays the same part for IsTileUnchecked.
        /// </summary>
        private readonly Dictionary<object, bool> selectionMap = new Dictionary<object, bool>();
        private readonly Dictionary<object, bool> tileSelectionMap = new Dictionary<object, bool>();
        /// <summary>
        /// Tile tags that count as checked. SetTileBarItemsCheckedState tests each tile's Tag
        /// against this collection, and any change to it reaches HandleCollectionChanged.
        /// </summary>
        private readonly ObservableCollection<object> checkedTiles = new ObservableCollection<object>();
        /// <summary>
        /// Assigned in the constructor and readonly afterwards, so the click handlers attached
        /// there stay fixed for the control's life.
        /// </summary>
        private readonly DXMenuItem sortAscMenuItem, sortDescMenuItem, groupMenuItem, filterMenuItem, footerMenuItem, footerSumMenuItem, hideColumnMenuItem;
        /// <summary>
        /// Cleared by Dispose(UserControl) before the rows reload.
        /// </summary>
        private BandedGridHitInfo hitInfo;

        public event EventHandler Refreshed;

        /// <summary>
        /// If anything fails while building, the exception is logged through ErrorReporter.logError
        /// with this control and the dock manager, then rethrown with throw; so the caller sees the
        /// original stack and gets no half-built panel.
        /// </summary>
        public BandedGridLayoutPanel(IDockManager dockManager)
        {
            try
            {
                this.dockManager = dockManager;
                // The binding source reads one named table of the shared DataSet; the same table
                // id is used below for a RowChanged subscription and in TableNames.
                bindingSource = new BindingSource(dockManager.DataSet, StringTable.Get(2596));
                bandedView = new AdvBandedGridView();
                // Adds eleven columns, each with an unbound type: Boolean for the column named by
                // StringTable.Get(5472) and Object for the rest. Their values therefore come
                // through OnCustomColumnData rather than straight from the table.
                foreach (string fieldName in new[] { "Impostos", "Source File", StringTable.Get(2855), StringTable.Get(6878), StringTable.Get(6716), StringTable.Get(6579), StringTable.Get(6802), StringTable.Get(5383), StringTable.Get(5410), StringTable.Get(5445), StringTable.Get(5472) })
                {
                    bandedView.Columns.Add(new BandedGridColumn { FieldName = fieldName, UnboundType = fieldName == StringTable.Get(5472) ? UnboundColumnType.Boolean : UnboundColumnType.Object, Visible = true });
                }
                // These three columns keep the default bound type, so the grid reads them from the
                // table fields of the same names.
                foreach (string fieldName in new[] { StringTable.Get(2753), StringTable.Get(2875), StringTable.Get(2624) })
                {
                    bandedView.Columns.Add(new BandedGridColumn { FieldName = fieldName, Visible = true });
                }
                bandedView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(OnCustomColumnData);
                bandedView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(DrawCell);
                bandedView.CustomDrawRowPreview += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(OnRowCustomDraw);
                bandedView.CalcPreviewText += new DevExpress.XtraGrid.Views.Grid.CalcPreviewTextEventHandler(OnCalcPreviewText);
                bandedView.CalcRowHeight += new DevExpress.XtraGrid.Views.Grid.RowHeightEventHandler(OnRowHeightCalculated);
                bandedView.SelectionChanged += new SelectionChangedEventHandler(OnSelectionChanged);
                bandedView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(OnFocusedRowChanged);
                bandedView.ColumnFilterChanged += new EventHandler(OnGridDataChanged);
                bandedView.DoubleClick += new EventHandler(OnDocumentActivated);
                bandedView.MouseDown += new MouseEventHandler(OnMouseDown);
                bandedView.MouseMove += new MouseEventHandler(OnMouseDragRows);
                bandedView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(OnPopupMenuShowing);
                // Captions start empty. Each sort item replaces any existing sort with a single
                // sort on the focused column.
                sortAscMenuItem = new DXMenuItem(string.Empty, (sender, e) => SortFocusedColumn(ColumnSortOrder.Ascending));
                sortDescMenuItem = new DXMenuItem(string.Empty, (sender, e) => SortFocusedColumn(ColumnSortOrder.Descending));
                // The group, filter and footer items start hidden.
                groupMenuItem = new DXMenuItem { Visible = false };
                filterMenuItem = new DXMenuItem { Visible = false };
                footerMenuItem = new DXMenuItem { Visible = false };
                footerSumMenuItem = new DXMenuItem { Visible = false };
                // Hides the column that is focused at click time, not at construction, because the
                // lambda reads FocusedColumn only when it runs.
                hideColumnMenuItem = new DXMenuItem(string.Empty, (sender, e) => bandedView.FocusedColumn.Visible = false);
                gridControl = new GridControl { Dock = DockStyle.Fill, AllowDrop = true, MainView = bandedView };
                gridControl.DataSource = bindingSource;
                gridControl.DragOver += new DragEventHandler(HandleGridDragOver);
                gridControl.DragDrop += new DragEventHandler(HandleGridDrop);
                gridControl.ToolTipController = new DevExpress.Utils.ToolTipController();
                gridControl.ToolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(OnGridToolTipRequested);
                Controls.Add(gridControl);
                // Row changes in either table call RefreshGrid. The id 2888 is also the relation
                // name that CreateDetailText follows to collect link values.
                dockManager.DataSet.Tables[StringTable.Get(2596)].RowChanged += new DataRowChangeEventHandler(RefreshGrid);
                dockManager.DataSet.Tables[StringTable.Get(2888)].RowChanged += new DataRowChangeEventHandler(RefreshGrid);
                checkedTiles.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(HandleCollectionChanged);
                // Subscribes to the application-wide default look and feel, so a skin change
                // anywhere restyles this grid through ApplySkinStyles; RefreshLookAndFeel calls
                // the same handler on demand.
                UserLookAndFeel.Default.StyleChanged += new EventHandler(ApplySkinStyles);
                dockManager.SaveRequested += new EventHandler(UpdateGridSettings);
                // The two Load handlers run in the order they are added: RefreshGridOnLoad first,
                // then OnDeferredInitialize.
                Load += new EventHandler(RefreshGridOnLoad);
                Load += new EventHandler(OnDeferredInitialize);
                Dock = DockStyle.Fill;
            }
            catch (Exception ex)
            {
                ErrorReporter.logError(ex, this, dockManager);
                throw;
            }
        }

        /// <summary>
        /// Setting the filter also rewrites the caption, because the row count shown in Text
        /// changes with the filter.
        /// </summary>
        public CriteriaOperator FilterCriteria
        {
            get { return bandedView.ActiveFilterCriteria; }
            set { bandedView.ActiveFilterCriteria = value; SetCaption(); }
        }

        /// <summary>
        /// The focused file's row, which the general page shows.
        /// </summary>
        public DataRow Visibility
        {
            // Returns the row at the focused handle; GetDataRow returns null when that handle is
            // not a data row, such as a group row.
            get { return bandedView.GetDataRow(bandedView.FocusedRowHandle); }
        }

        /// <summary>
        /// Used by SetCaption as the text in front of the row count.
        /// </summary>
        private string TableNames
        {
            get { return string.Join(", ", dockManager.DataSet.Tables[StringTable.Get(2596)].TableName); }
        }

        public void RefreshLookAndFeel()
        {
            ApplySkinStyles(UserLookAndFeel.Default, EventArgs.Empty);
        }

        /// <summary>
        /// Drops the saved hit info and reloads the rows, which also raises Refreshed.
        /// </summary>
        public void Dispose(UserControl page)
        {
            hitInfo = null;
            ReloadRows();
        }

        private void SetCaption()
        {
            // For example, if TableNames gives T and 12 rows are visible, the caption becomes T
            // (12).
            Text = TableNames + " (" + bandedView.RowCount + ")";
        }

        private void SetTileBarItemsCheckedState()
        {
            // Recomputes Checked for every tile from checkedTiles, so a tile whose Tag is not in
            // the collection ends up unchecked even if it was checked before.
            foreach (DevExpress.XtraEditors.TileItem item in tileBar.Items)
            {
                item.Checked = checkedTiles.Contains(item.Tag);
            }
        }

        private void ReloadRows()
        {
            // Data is refreshed before Refreshed is raised, so subscribers see the new rows.
            bandedView.RefreshData();
            AfterTableSelectionHasChanged();
        }

        private void AfterTableSelectionHasChanged()
        {
            Refreshed?.Invoke(this, EventArgs.Empty);
        }

        private void OptionChanged()
        {
            SetCaption();
        }

        /// <summary>
        /// Clearing first leaves exactly one sort column, the focused one, and drops any earlier
        /// sort columns.
        /// </summary>
        private void SortFocusedColumn(ColumnSortOrder sortOrder)
        {
            bandedView.SortInfo.Clear();
            bandedView.SortInfo.Add(new DevExpress.XtraGrid.Columns.GridColumnSortInfo(bandedView.FocusedColumn, sortOrder));
        }

        /// <summary>
        /// Builds the header part of a row's preview from artifact_file_name, with the flags
        /// choosing name, extension and folder. With all three set, docs/report.pdf gives
        /// report.pdf docs. For report.pdf the folder is empty and Trim removes the trailing space,
        /// leaving report.pdf.
        /// </summary>
        private string CreateHeaderText(DataRow row, bool withName, bool withExtension, bool withFolder)
        {
            string fileName = Convert.ToString(row["artifact_file_name"]);
            string text = withName ? Path.GetFileNameWithoutExtension(fileName) : string.Empty;
            text += withExtension ? Path.GetExtension(fileName) : string.Empty;
            return withFolder ? (text + " " + Path.GetDirectoryName(fileName)).Trim() : text;
        }

        /// <summary>
        /// Builds the detail part as space-separated pieces in a fixed order: the parent value
        /// reached through relation StringTable.Get(2912), then the link values, then the date.
        /// With value A, links L1 and L2 and a date, the result is A L1 L2 followed by the date in
        /// the current culture's format. If nothing is found, the result is an empty string.
        /// </summary>
        private string CreateDetailText(DataRow row, bool withValue, bool withLinks, bool withDate)
        {
            DataRow valueRow = row.GetParentRow(StringTable.Get(2912));
            List<string> parts = new List<string>();
            if (withValue && valueRow != null)
            {
                parts.Add(Convert.ToString(valueRow[StringTable.Get(2855)]));
            }
            if (withLinks)
            {
                // Reads every row of the link table once per call and filters them in memory for
                // each child row.
                DataRow[] links = dockManager.DataSet.Tables[StringTable.Get(2770)].Select();
                // For each child row reached through relation 2888, keeps the links whose 2839
                // field equals the child's 2905 field under object.Equals. A child that matches
                // several links adds several pieces, and one that matches none adds nothing.
                parts.AddRange(row.GetChildRows(StringTable.Get(2888))
                    .SelectMany(fileLink => links.Where(link => Equals(link[StringTable.Get(2839)], fileLink[StringTable.Get(2905)])))
                    .Select(link => Convert.ToString(link[StringTable.Get(2855)])));
            }
            // The pattern match skips DBNull and any other non-DateTime value without throwing.
            if (withDate && row[StringTable.Get(2624)] is DateTime date)
            {
                parts.Add(date.ToString());
            }
            return string.Join(" ", parts);
        }
    }
}
