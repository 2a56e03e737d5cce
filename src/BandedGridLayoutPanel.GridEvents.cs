/*
 * Draws cells, computes unbound columns, tracks focus and drags rows for a banded grid whose rows
 * describe files. DrawCell fills the "Source File" cell with a back color taken from the row or,
 * failing that, from its parent row. OnCustomColumnData derives read-only values from the path in
 * artifact_file_name and writes one edited value back into the row. OnMouseDown stores a hit point
 * in the shared hitInfo field, and OnMouseDragRows needs that point before it starts a drag,
 * clearing it afterwards. Every handler logs any exception with ErrorReporter and then rethrows
 * it.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;

namespace App.Grids
{
    public sealed partial class BandedGridLayoutPanel : DevExpress.XtraEditors.XtraUserControl
    {
        #region Draw

        // Everying in this method run it only for the visible cells based on the rows/columns from the current view
        // It runs automatically when the screen is updated
        private void DrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                AdvBandedGridView grid = sender as AdvBandedGridView;

                if (e.Column.FieldName == "Source File")
                {
                    // Color.Empty has ARGB 0, so the checks below treat "no usable color found
                    // yet" as zero and fall back to the parent row.
                    Color backColor = Color.Empty;
                    // Get Datarow of the current cell
                    DataRow row = grid.GetDataRow(e.RowHandle);
                    if (row == null) return;

                    // The column may hold either a Color or a color name, so both forms are
                    // accepted; any other type leaves the color empty.
                    if (row["Back Color"] is Color) backColor = (Color)row["Back Color"];
                    if (row["Back Color"] is string) backColor = Color.FromName((string)row["Back Color"]);
                    if (backColor.ToArgb() == 0)
                    {
                        // A row with no color of its own inherits the one from the parent row
                        // reached through this relation; a row without a parent stays unpainted.
                        DataRow parentRow = row.GetParentRow(StringTable.Get(2912));
                        if (parentRow != null)
                        {
                            if (parentRow["Back Color"] is Color) backColor = (Color)parentRow["Back Color"];
                            if (parentRow["Back Color"] is string) backColor = Color.FromName((string)parentRow["Back Color"]);
                        }
                    }

                    // Paint the back color of the cell -> Back Color
                    if (backColor.ToArgb() != 0)
                    {
                        // The fill is widened beyond the cell bounds: X=10, Width=50 becomes X=8,
                        // Width=54, covering 2 pixels more on each side.
                        Rectangle bounds = e.Bounds;
                        bounds.X += 0 - 2;
                        bounds.Width += 6 - 2;
                        e.Cache.FillRectangle(backColor, bounds);
                        // Marking the event handled skips the grid's default painting, so this
                        // cell shows only the fill.
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with the sender and arguments and then rethrown, so the
                // caller still sees the failure.
                ErrorReporter.logError(ex, this, sender, e);
                throw;
            }
        }

        #endregion

        #region grid Event Handlers

        private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                AfterTableSelectionHasChanged();
            }
            catch (Exception ex)
            {
                ErrorReporter.logError(ex, this, sender, e);
                throw;
            }
        }

        private void OnFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                AfterTableSelectionHasChanged();
                // A focus change also runs OptionChanged, which a selection change alone does not.
                OptionChanged();
            }
            catch (Exception ex)
            {
                ErrorReporter.logError(ex, this, sender, e);
                throw;
            }
        }
        #endregion

        #region calculated columns

        private void OnCustomColumnData(object sender, CustomColumnDataEventArgs e)
        {
            try
            {
                AdvBandedGridView view = sender as AdvBandedGridView;
                // The list source index is turned into a row handle first; group rows and other
                // non-data handles get no value.
                if (!view.IsDataRow(view.GetRowHandle(e.ListSourceRowIndex))) return;

                DataRow row = view.GetDataRow(view.GetRowHandle(e.ListSourceRowIndex));
                if (row == null) return;

                if (e.IsGetData)
                {
                    // Every computed column below is derived from this one path; a null value
                    // becomes an empty string through Convert.ToString.
                    string fileName = Convert.ToString(row["artifact_file_name"]);

                    if (e.Column.FieldName == StringTable.Get(6878))
                    {
                        // A missing file gives a size of 0 rather than an exception from FileInfo.
                        FileInfo fi = File.Exists(fileName) ? new FileInfo(fileName) : null;
                        e.Value = fi != null ? fi.Length : 0;
                    }
                    // These are separate if tests rather than else-if, so each one compares the
                    // column name on its own and at most one matches.
                    if (e.Column.FieldName == StringTable.Get(2855)) e.Value = Path.GetFileName(fileName);
                    if (e.Column.FieldName == StringTable.Get(6716)) e.Value = Path.GetExtension(fileName);
                    if (e.Column.FieldName == StringTable.Get(6579)) e.Value = Path.GetDirectoryName(fileName);
                    if (e.Column.FieldName == StringTable.Get(6802)) e.Value = FileTypes.GetTypeName(fileName);
                    if (e.Column.FieldName == StringTable.Get(5383)) e.Value = FileTypes.FormatExtension(Path.GetExtension(fileName), FileTypes.DescriptionStyle.Long);
                    if (e.Column.FieldName == StringTable.Get(5410)) e.Value = File.GetLastWriteTime(fileName);
                    // The directory part is rewritten by replacing one substring with a separator
                    // built from a code point and padding, then trailing whitespace is trimmed.
                    if (e.Column.FieldName == StringTable.Get(5445))
                        e.Value = Path.GetDirectoryName(fileName).Replace(StringTable.Get(3241), StringTable.Get(3779) + char.ConvertFromUtf32(NumberCodes.Get(6168)) + StringTable.Get(3779)).TrimEnd();
                }

                if (e.IsSetData)
                {
                    // When the user edits this unbound column, the value is stored as a boolean in
                    // another column of the underlying row.
                    if (e.Column.FieldName == StringTable.Get(5472))
                        row[StringTable.Get(2875)] = Convert.ToBoolean(e.Value);
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.logError(ex, this, sender, e);
                throw;
            }
        }

        #endregion calculated columns

        private void OnDocumentActivated(object sender, EventArgs e)
        {
            try
            {
                AdvBandedGridView view = sender as AdvBandedGridView;
                // The row is found from the current mouse position, not from the event arguments,
                // so the result depends on where the pointer is when the event fires.
                BandedGridHitInfo info = view.CalcHitInfo(gridControl.PointToClient(Control.MousePosition));
                if (!view.IsDataRow(info.RowHandle)) return;

                string fileName = Convert.ToString(view.GetRowCellValue(info.RowHandle, "artifact_file_name"));
                // The document is looked up by the row's file name; nothing happens if it is
                // absent or being disposed.
                BaseDocument document = dockManager.FindDocument(fileName, true);
                if (document == null || document.IsDisposing) return;

                // The host form is brought to the front before the document is activated inside
                // it.
                dockManager.HostForm.FindForm().Activate();
                dockManager.DocumentManager.View.Controller.Activate(document);
            }
            catch (Exception ex)
            {
                ErrorReporter.logError(ex, this, sender, e);
                throw;
            }
        }

        #region Mouse Movements
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                AdvBandedGridView grid = sender as AdvBandedGridView;
                // Clearing hitInfo on every press means a drag can start only from a press that
                // passes the checks below.
                hitInfo = null;
                // With Ctrl, Shift or another modifier held, no hit point is stored, so the press
                // only changes the selection and never starts a drag.
                if (Control.ModifierKeys != Keys.None) return;
                // Negative handles, such as group rows, are dropped so only data rows count.
                int[] selectedRowIndexes = grid.GetSelectedRows().Where(x => x >= 0).ToArray();
                if (e.Button == MouseButtons.Left)
                {
                    // With nothing selected, the focused data row stands in for the selection.
                    if (selectedRowIndexes.Any() == false)
                        if (grid.FocusedRowHandle >= 0)
                            selectedRowIndexes = new []{ grid.FocusedRowHandle };
                    if (selectedRowIndexes.Any())
                        hitInfo = grid.CalcHitInfo(new Point(e.X, e.Y));
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.logError(ex, this, sender, e);
                throw;
            }
        }

        // Allows user to drag the selected rows out of the grid
        private void OnMouseDragRows(object sender, MouseEventArgs e)
        {
            try
            {
                AdvBandedGridView grid = sender as AdvBandedGridView;
                if (e.Button == MouseButtons.Left)
                {
                    if (hitInfo != null)
                    {
                        Size dragSize = SystemInformation.DragSize;
                        // The drag starts only once the pointer leaves a system drag-size
                        // rectangle centered on the press point, so small movements during a click
                        // do not start a drag.
                        Rectangle dragRect = new Rectangle(new Point(hitInfo.HitPoint.X - dragSize.Width / 2, hitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);
                        if (!dragRect.Contains(new Point(e.X, e.Y)))
                        {
                            int[] selectedRowIndexes = grid.GetSelectedRows().Where(x => x >= 0).ToArray();
                            if (selectedRowIndexes.Any() == false)
                                if (grid.FocusedRowHandle >= 0)
                                    selectedRowIndexes = new[] { grid.FocusedRowHandle };

                            if (selectedRowIndexes.Any())
                            {
                                DataRow[] selectedRows = selectedRowIndexes.Select(x => grid.GetDataRow(x)).ToArray();
                                // The selected DataRows are the drag payload; the selection is
                                // refreshed after DoDragDrop returns.
                                gridControl.DoDragDrop(selectedRows, DragDropEffects.Move);
                                AfterTableSelectionHasChanged();
                                // Clearing the hit point stops a second drag until the next
                                // qualifying press, and marking the mouse args handled keeps the
                                // grid from treating the move as its own.
                                hitInfo = null;
                                DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.logError(ex, this, sender, e);
                throw;
            }
        }
        #endregion
    }
}
