/*
 * Handles the setup grid's events. It paints one colour cell, fixes row height and preview text,
 * limits search to one field, reports selection changes, accepts drops of rows from another table,
 * and runs the add, delete and export commands. Focus changes, selection changes and the end of a
 * row drag all surface as the control's SelectionChanged event. Drag-over allows a move only over
 * a data row when the payload holds at least one row from the expected table; drag-drop then
 * copies one value from the target row into each such dropped row. Every handler reports failures
 * through ErrorReporter and rethrows.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace App.Grids
{
    public sealed partial class BandedGridSetupControl : XtraUserControl
    {
        private void BeginRowDrag()
        {
            try
            {
                this.RowSelectionHandled?.Invoke(this, new HandledEventArgs());
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this);
                throw;
            }
        }

        private void EndRowDrag()
        {
            try
            {
                // DataBound is raised before SelectionChanged when a drag ends.
                this.DataBound?.Invoke(this, EventArgs.Empty);
                this.SelectionChanged?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this);
                throw;
            }
        }

        private void LoadData()
        {
            try
            {
                // RefreshData makes the view re-read its current data source.
                this.bandedGridView.RefreshData();
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this);
                throw;
            }
        }

        private void OnCalcPreviewText(object sender, CalcPreviewTextEventArgs args)
        {
            try
            {
                // Every row gets the same preview text; the row's data is not looked at.
                args.PreviewText = StringTable.Get(3779);
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this, sender, args);
                throw;
            }
        }

        private void OnCalcRowHeight(object sender, RowHeightEventArgs args)
        {
            try
            {
                // Every row gets the same fixed height.
                args.RowHeight = NumberCodes.Get(4384);
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this, sender, args);
                throw;
            }
        }

        private void OnCustomDrawRowCell(object sender, RowCellCustomDrawEventArgs args)
        {
            try
            {
                var view = (AdvBandedGridView)sender;
                // Only cells of one column are custom-drawn; every other cell returns early with
                // Handled still false, so the grid paints it normally.
                if (args.Column.FieldName != StringTable.Get(6243))
                {
                    return;
                }

                var row = view.GetDataRow(args.RowHandle);
                // GetDataRow gives null for handles that are not data rows, such as group rows, so
                // those cells paint normally.
                if (row == null)
                {
                    return;
                }

                // The colour field may hold a Color or a colour name; any other value, including
                // DBNull, leaves Color.Empty.
                var color = Color.Empty;
                if (row[StringTable.Get(2864)] is Color)
                {
                    color = (Color)row[StringTable.Get(2864)];
                }

                if (row[StringTable.Get(2864)] is string)
                {
                    // Color.FromName returns a colour whose ARGB is all zero for an unknown name,
                    // so the check below skips it; "Red", for example, gives 0xFFFF0000 and is
                    // painted.
                    color = Color.FromName((string)row[StringTable.Get(2864)]);
                }

                // Zero ARGB covers Color.Empty and unknown names, and those cells are drawn
                // normally. Otherwise the whole cell is filled, and Handled stops default drawing,
                // so no text is drawn over the fill.
                if (color.ToArgb() != 0)
                {
                    args.Cache.FillRectangle(color, args.Bounds);
                    args.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this, sender, args);
                throw;
            }
        }

        /// <summary>
        /// Focus changes and selection changes both raise the same event, so one click that does
        /// both can notify subscribers twice.
        /// </summary>
        private void OnFocusedRowChanged(object sender, FocusedRowChangedEventArgs args)
        {
            try
            {
                this.SelectionChanged?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this, sender, args);
                throw;
            }
        }

        private void OnSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs args)
        {
            try
            {
                this.SelectionChanged?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this, sender, args);
                throw;
            }
        }

        private void OnViewDoubleClick(object sender, EventArgs args)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this, sender, args);
                throw;
            }
        }

        private void OnGridDragOver(object sender, DragEventArgs args)
        {
            try
            {
                // Drag coordinates are in screen space, so they are converted to grid client
                // coordinates before hit-testing.
                var hitInfo = this.bandedGridView.CalcHitInfo(this.gridControl.PointToClient(new Point(args.X, args.Y)));
                var droppedRows = args.Data.GetData(typeof(DataRow[])) as DataRow[];
                // A move is allowed only over a data row, and only if the payload is a DataRow[]
                // with at least one row from the expected table; otherwise the drop is refused.
                if (!this.bandedGridView.IsDataRow(hitInfo.RowHandle) || droppedRows == null || !droppedRows.Any(row => row.Table.TableName == StringTable.Get(2596)))
                {
                    args.Effect = DragDropEffects.None;
                    return;
                }

                args.Effect = DragDropEffects.Move;
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this, sender, args);
                throw;
            }
        }

        private void OnGridDragDrop(object sender, DragEventArgs args)
        {
            try
            {
                var hitInfo = this.bandedGridView.CalcHitInfo(this.gridControl.PointToClient(new Point(args.X, args.Y)));
                var valueRow = this.bandedGridView.GetDataRow(hitInfo.RowHandle);
                var droppedRows = args.Data.GetData(typeof(DataRow[])) as DataRow[];
                // GetDataRow returns null away from a data row, so a drop outside the rows, or a
                // payload that is not a DataRow[], changes nothing.
                if (valueRow == null || droppedRows == null)
                {
                    return;
                }

                // Rows from other tables are skipped, and every matching row gets the same target
                // value; dropping three matching rows sets that one value on all three.
                foreach (var fileRow in droppedRows.Where(row => row.Table.TableName == StringTable.Get(2596)))
                {
                    fileRow[StringTable.Get(2753)] = valueRow[StringTable.Get(2839)];
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this, sender, args);
                throw;
            }
        }

        private void OnQueryIsSearchColumn(object sender, QueryIsSearchColumnEventArgs args)
        {
            try
            {
                // Only this one field takes part in search filtering.
                args.IsSearchColumn = args.FieldName == StringTable.Get(2855);
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this, sender, args);
                throw;
            }
        }

        private void OnAddClick(object sender, EventArgs args)
        {
            try
            {
                var table = this.dataService.DataSet.Tables[StringTable.Get(2818)];
                var row = table.NewRow();
                table.Rows.Add(row);

                // This scans handles 0 to RowCount-1 for the row just added; with 5 visible rows
                // it checks handles 0 to 4. If the row is not among them, for instance because a
                // filter hides it, InvalidRowHandle is used.
                var rowHandle = Enumerable.Range(0, this.bandedGridView.RowCount).Where(handle => this.bandedGridView.GetDataRow(handle) == row).DefaultIfEmpty(GridControl.InvalidRowHandle).First();
                // Selection is cleared first so only the new row ends up selected.
                this.bandedGridView.ClearSelection();
                this.bandedGridView.FocusedRowHandle = rowHandle;
                this.bandedGridView.SelectRow(rowHandle);
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this, sender, args);
                throw;
            }
        }

        private void OnDeleteClick(object sender, EventArgs args)
        {
            try
            {
                // Negative handles, such as group rows, are dropped. With nothing selected, the
                // focused row is used if it is a data row; otherwise nothing is deleted.
                var rows = this.bandedGridView.GetSelectedRows().Where(ii => ii >= 0).ToArray();
                if (!rows.Any())
                {
                    if (this.bandedGridView.IsDataRow(this.bandedGridView.FocusedRowHandle))
                    {
                        rows = new int[] { this.bandedGridView.FocusedRowHandle };
                    }
                }

                // Handles are turned into DataRow objects before any deletion, so row shifts
                // caused by deleting don't change which rows get deleted.
                var dataRows = rows.Select(ii => this.bandedGridView.GetDataRow(ii)).ToArray();
                foreach (var row in dataRows)
                {
                    // DataRow.Delete removes a newly added row outright and marks an existing one
                    // as Deleted until changes are accepted.
                    row.Delete();
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this, sender, args);
                throw;
            }
        }

        private void OnExportClick(object sender, EventArgs args)
        {
            try
            {
                using (var dialog = new SaveFileDialog())
                {
                    // Cancelling the dialog exports nothing.
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }

                    // Only visible columns are written, in Columns collection order. Each row
                    // becomes one line of display texts separated by tabs, with no header line, so
                    // two visible columns and three rows give three lines with one tab each.
                    var columns = this.bandedGridView.Columns.Where(column => column.Visible).ToArray();
                    var lines = Enumerable.Range(0, this.bandedGridView.RowCount).Select(handle => string.Join("\t", columns.Select(column => this.bandedGridView.GetRowCellDisplayText(handle, column))));
                    // WriteAllLines creates the file or overwrites an existing one.
                    File.WriteAllLines(dialog.FileName, lines);
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this, sender, args);
                throw;
            }
        }
    }
}
