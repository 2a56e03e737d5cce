/*
 * Sizes and paints the preview area of each data row in the banded view, and makes an unbound
 * focused column read-only when the column filter changes. OnRowHeightCalculated and
 * OnRowCustomDraw build the same header-plus-detail text from CreateHeaderText and
 * CreateDetailText, so the measured height fits the drawn text. OnCalcPreviewText supplies a
 * newline as preview text, and OnRowCustomDraw paints the built text over the preview area. Row
 * colors start from the grid's own row appearance and are adjusted for contrast. A colored marker
 * taken from the CorGridNota field of the row, or of its parent, is drawn at the left edge.
 */
namespace App.Grids {
    using System;
    using System.Data;
    using System.Drawing;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.Utils.Text;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using Microsoft.VisualBasic;

    public sealed partial class BandedGridLayoutPanel : DevExpress.XtraEditors.XtraUserControl {
        /// <summary>
        /// Runs on ColumnFilterChanged and acts on whichever column is focused at that moment; a
        /// bound column is left unchanged.
        /// </summary>
        private void OnGridDataChanged (object sender, System.EventArgs e) {
            AdvBandedGridView view = (AdvBandedGridView)sender;
            if (view.FocusedColumn.UnboundType != UnboundColumnType.Bound) {
                view.FocusedColumn.OptionsColumn.ReadOnly = true;
            }
        }

        /// <summary>
        /// Group rows and other non-data rows get height zero, and so do data rows with no header
        /// or detail text. Otherwise the text is measured at the grid width minus the indicator
        /// width, the same width OnRowCustomDraw draws into.
        /// </summary>
        private void OnRowHeightCalculated (object sender, DevExpress.XtraGrid.Views.Grid.RowHeightEventArgs e) {
            AdvBandedGridView view = (AdvBandedGridView)sender;
            if (!view.IsDataRow(e.RowHandle)) {
                e.RowHeight = 0;
                return;
            }
            DataRow row = view.GetDataRow(e.RowHandle);
            string headerText = CreateHeaderText(row, true, true, true);
            string detailText = CreateDetailText(row, true, true, true);
            if (string.IsNullOrEmpty(headerText) && string.IsNullOrEmpty(detailText)) {
                e.RowHeight = 0;
                return;
            }
            // The CRLF separator is added only when both parts have text, so a lone part takes a
            // single line.
            string separator = !string.IsNullOrEmpty(headerText) && !string.IsNullOrEmpty(detailText) ? Constants.vbCrLf : string.Empty;
            string previewText = headerText + separator + detailText;
            GridViewInfo viewInfo = (GridViewInfo)view.GetViewInfo();
            // The Graphics is disposed in finally, so it is released even when measuring throws.
            Graphics graphics = gridControl.CreateGraphics();
            try {
                StringInfo textInfo = StringPainter.Default.Calculate(graphics, view.PaintAppearance.Row, previewText, gridControl.Width - viewInfo.IndicatorWidth);
                e.RowHeight = textInfo.Bounds.Height;
            }
            finally {
                if (graphics != null) {
                    graphics.Dispose();
                }
            }
        }

        private void OnCalcPreviewText (object sender, DevExpress.XtraGrid.Views.Grid.CalcPreviewTextEventArgs e) {
            // A single newline; OnRowCustomDraw paints the visible text and sets Handled.
            e.PreviewText = Environment.NewLine;
        }

        private void OnRowCustomDraw (object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e) {
            AdvBandedGridView view = (AdvBandedGridView)sender;
            if (!view.IsDataRow(e.RowHandle)) {
                return;
            }
            DataRow row = view.GetDataRow(e.RowHandle);
            GridViewInfo viewInfo = (GridViewInfo)view.GetViewInfo();
            // The text starts after the indicator column, while the background fill and the marker
            // use the full row bounds.
            Rectangle textBounds = new Rectangle(e.Bounds.X + viewInfo.IndicatorWidth, e.Bounds.Y, e.Bounds.Width - viewInfo.IndicatorWidth, e.Bounds.Height);
            GridRowInfo rowInfo = viewInfo.RowsInfo.GetInfoByHandle(e.RowHandle);
            // Rows without layout info fall back to the view's row appearance.
            e.Appearance.BackColor = rowInfo != null ? rowInfo.Appearance.BackColor : view.PaintAppearance.Row.BackColor;
            e.Appearance.ForeColor = rowInfo != null ? rowInfo.Appearance.ForeColor : view.PaintAppearance.Row.ForeColor;
            // Shifts the fore color by 0.3 when ColorHelper.IsDark reports it dark and by -0.3
            // otherwise, then passes it through ColorHelper.EnsureContrast against the back color.
            e.Appearance.ForeColor = ColorHelper.ChangeBrightness(e.Appearance.ForeColor, ColorHelper.IsDark(e.Appearance.ForeColor) ? DarkColorShift : LightColorShift);
            e.Appearance.ForeColor = ColorHelper.EnsureContrast(e.Appearance.ForeColor, e.Appearance.BackColor);
            e.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            string headerText = CreateHeaderText(row, true, true, true);
            string detailText = CreateDetailText(row, true, true, true);
            // Returning here leaves Handled false, so the grid draws its default preview for rows
            // with no text.
            if (string.IsNullOrEmpty(headerText) && string.IsNullOrEmpty(detailText)) {
                return;
            }
            string separator = !string.IsNullOrEmpty(headerText) && !string.IsNullOrEmpty(detailText) ? Constants.vbCrLf : string.Empty;
            string previewText = headerText + separator + detailText;
            e.Appearance.FillRectangle(e.Cache, e.Bounds);
            StringPainter.Default.DrawString(e.Cache, e.Appearance, previewText, textBounds, e.Appearance.TextOptions);
            Color markerColor = Color.Empty;
            // CorGridNota may hold either a Color or an int. The int case goes through
            // Color.FromArgb, so -16777216 gives opaque black, whose ToArgb is non-zero.
            if (row ["CorGridNota"] is Color) {
                markerColor = (Color)row ["CorGridNota"];
            }
            if (row ["CorGridNota"] is int) {
                markerColor = Color.FromArgb((int)row ["CorGridNota"]);
            }
            // A ToArgb of zero, as for Color.Empty, counts as no marker, and the code then tries
            // the parent row reached through relation StringTable.Get(2912).
            if (markerColor.ToArgb() == 0) {
                DataRow parentRow = row.GetParentRow(StringTable.Get(2912));
                if (parentRow != null) {
                    if (parentRow ["CorGridNota"] is Color) {
                        markerColor = (Color)parentRow ["CorGridNota"];
                    }
                    if (parentRow ["CorGridNota"] is int) {
                        markerColor = Color.FromArgb((int)parentRow ["CorGridNota"]);
                    }
                }
            }
            if (markerColor.ToArgb() != 0) {
                using Brush markerBrush = new SolidBrush(markerColor);
                // The marker starts at the row's left edge, spans the full row height and is as
                // wide as the Impostos column's visible width.
                Rectangle markerBounds = new Rectangle(e.Bounds.X, e.Bounds.Y, view.Columns ["Impostos"].VisibleWidth, e.Bounds.Height);
                e.Cache.FillRectangle(markerBrush, markerBounds);
            }
            // Marks the preview as painted, so the grid does not draw its own text over it.
            e.Handled = true;
        }
    }
}
