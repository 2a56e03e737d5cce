/*
 * Moves values between one data row and the panel's editors, and drives the look of the banded
 * grid that serves as the lookup's drop-down. LoadData fills the editors from the row held in
 * state with the loading flag raised, so the EditValueChanged handlers, which write each edit
 * straight back into that row, skip the changes it makes. The token editor's value is kept in step
 * with rows that ChildRowsGetter returns for state, and its token list is rebuilt from a second
 * table. The mouse handlers and the cell-style handler share highlightedRowHandle. The data-table
 * handlers reload the editors or drop state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace App.Grids
{
    public sealed partial class BandedGridGeneralPanel : XtraUserControl
    {
        /// <summary>
        /// Finds a table in DataContext's data set by the text Str(key). The keys passed here
        /// (2770, 2818, 2888) match the ones BuildLookup and HookDataEvents use for the same
        /// tables.
        /// </summary>
        private DataTable GetTable(int key)
        {
            return InstanceHolder1103.Invoke(Holder040.Invoke(DataContext.DataSet), Str(key));
        }

        private void LoadData()
        {
            // Before OnFirstLoad has built the editors there is nothing to fill, so a State set
            // early is only stored.
            if (gridLookUp == null)
            {
                return;
            }

            // The flag stays up for the whole refill and is cleared in finally, so the handlers
            // ignore these changes even if a step throws.
            loading = true;
            try
            {
                // With no row, each editor is reset to its empty value so the previous row's data
                // does not stay on screen.
                if (state == null)
                {
                    gridLookUp.EditValue = null;
                    colorEdit.EditValue = Color.Empty;
                    ratingControl.EditValue = null;
                    tokenEdit.EditValue = string.Empty;
                    detailEdit1.Text = detailEdit2.Text = detailEdit3.Text = detailEdit4.Text = detailEdit5.Text = string.Empty;
                    pictureEdit.Image = null;
                    return;
                }

                string fileName = ObjectTextConverter.Call(RowValueReader.Invoke(state, Str(2607)));
                object color = RowValueReader.Invoke(state, "Back Color");
                gridLookUp.EditValue = RowValueReader.Invoke(state, Str(2753));
                // A colour stored as text is resolved by name. Otherwise the value is cast as a
                // colour, and a null result falls back to Color.Empty. BandedView_CustomDrawCell
                // reads colours the same two ways.
                colorEdit.EditValue = NameProbe.Convert(color) != null ? ColorResolver.Call(TextUnboxer.Unbox(color)) : NullableColorCaster.Convert(color) ?? Color.Empty;
                ratingControl.EditValue = RowValueReader.Invoke(state, Str(2875));
                // Link ids are joined with the token editor's own separator character.
                // TokenEdit_EditValueChanged splits on that same character when it writes back.
                tokenEdit.EditValue = string.Join(tokenEdit.Properties.EditValueSeparatorChar.ToString(), ChildRowsGetter.Invoke(state, Str(2888)).Select(link => Convert.ToString(RowValueReader.Invoke(link, Str(2905)))));
                detailEdit1.Text = Path.GetFileName(fileName);
                detailEdit2.Text = FileTypes.GetTypeName(fileName);
                detailEdit3.Text = Path.GetDirectoryName(fileName);
                detailEdit4.Text = Convert.ToString(File.Exists(fileName) ? FileInfoReader.Call(fileName).Length : 0);
                detailEdit5.Text = Convert.ToString(RowValueReader.Invoke(state, Str(2624)));
                // The preview is rendered at the picture editor's current size. Each side is
                // raised to at least 1 pixel so a collapsed control still yields a usable size. A
                // missing file clears the picture.
                pictureEdit.Image = File.Exists(fileName) ? PreviewRenderer.RenderPage(fileName, Math.Max(1, pictureEdit.Width), Math.Max(1, pictureEdit.Height), PreviewRenderer.RenderMode.Text) : null;
            }
            finally
            {
                loading = false;
            }
        }

        private void PopulateTokens()
        {
            // Clearing first lets the method run again on every change to the token table without
            // appending a second copy of each token.
            TokenEditTokenCollection tokens = tokenEdit.Properties.Tokens;
            tokens.Clear();
            // Each row becomes one token, with text from Str(2855) and value from Str(2839). These
            // are the same two keys BuildLookup gives the lookup editor.
            foreach (DataRow link in GetTable(2770).Select())
            {
                tokens.Add(new TokenEditToken(Convert.ToString(RowValueReader.Invoke(link, Str(2855))), RowValueReader.Invoke(link, Str(2839))));
            }
        }

        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            UserLookAndFeel lookAndFeel = (UserLookAndFeel)sender;
            if (lookAndFeel.ActiveStyle != ActiveLookAndFeelStyle.Skin)
            {
                return;
            }

            Skin skin = CommonSkins.GetSkin(lookAndFeel);
            // The skin's versions of the Control and ControlText colours go to the footer and grid
            // lines, so they follow the active skin. Non-skin styles return above and leave them
            // unchanged.
            Color backColor = skin.GetSystemColor(SystemColors.Control);
            Color foreColor = skin.GetSystemColor(SystemColors.ControlText);
            bandedView.Appearance.FooterPanel.BackColor = backColor;
            bandedView.Appearance.HorzLine.BackColor = backColor;
            bandedView.Appearance.VertLine.BackColor = backColor;
            bandedView.Appearance.HorzLine.ForeColor = foreColor;
        }

        private void GridLookUp_EditValueChanged(object sender, EventArgs e)
        {
            if (loading || state == null)
            {
                return;
            }

            RowValueWriter.Invoke(state, Str(2753), gridLookUp.EditValue ?? DBNull.Value);
        }

        private void GridLookUp_AddNewValue(object sender, AddNewValueEventArgs e)
        {
            // Runs when the user types text that is not in the list. A row is added to the
            // lookup's own table, the one BuildLookup binds. Its Str(2839) value is read only
            // after the add and becomes the editor's new value.
            DataTable values = GetTable(2818);
            DataRow newRow = ComponentHolder101.Invoke(values);
            RowValueWriter.Invoke(newRow, Str(2855), e.Text);
            DataRowAdder.Invoke(RowsGetter.Invoke(values), newRow);
            e.NewValue = RowValueReader.Invoke(newRow, Str(2839));
        }

        private void ColorEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (loading || state == null)
            {
                return;
            }

            // The colour is stored twice: by name in one field and as an ARGB integer in the
            // other. An empty colour writes DBNull to both fields.
            Color color = (Color)colorEdit.EditValue;
            RowValueWriter.Invoke(state, "Back Color", color.IsEmpty ? (object)DBNull.Value : color.Name);
            RowValueWriter.Invoke(state, "CorGridNota", color.IsEmpty ? (object)DBNull.Value : color.ToArgb());
        }

        private void Rating_EditValueChanged(object sender, EventArgs e)
        {
            if (loading || state == null)
            {
                return;
            }

            RowValueWriter.Invoke(state, Str(2875), ratingControl.EditValue);
        }

        private void TokenEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (loading || state == null)
            {
                return;
            }

            // Example: parts 3, 5, 5 and x give linkIds [3, 5]. The second 5 is skipped as a
            // duplicate, and x is dropped because it does not parse as an integer.
            List<int> linkIds = new List<int>();
            foreach (string value in Convert.ToString(tokenEdit.EditValue).Split(tokenEdit.Properties.EditValueSeparatorChar))
            {
                if (int.TryParse(value, out int linkId) && !linkIds.Contains(linkId))
                {
                    linkIds.Add(linkId);
                }
            }

            // Each existing link whose id is in the list is removed from the list and kept; any
            // other link is deleted. With linkIds [3, 5] and existing links 5 and 7, link 7 is
            // deleted and only 3 is left to add.
            foreach (DataRow link in ChildRowsGetter.Invoke(state, Str(2888)))
            {
                if (!linkIds.Remove(Convert.ToInt32(RowValueReader.Invoke(link, Str(2905)))))
                {
                    link.Delete();
                }
            }

            // The ids still left are new. Each gets a fresh row that copies state's Str(2607)
            // value and carries the id.
            DataTable fileLinks = GetTable(2888);
            foreach (int linkId in linkIds)
            {
                DataRow newRow = ComponentHolder101.Invoke(fileLinks);
                RowValueWriter.Invoke(newRow, Str(2607), RowValueReader.Invoke(state, Str(2607)));
                RowValueWriter.Invoke(newRow, Str(2905), linkId);
                DataRowAdder.Invoke(RowsGetter.Invoke(fileLinks), newRow);
            }
        }

        private void BandedView_CalcPreviewText(object sender, CalcPreviewTextEventArgs e)
        {
            Holder030.Invoke(e, Str(3779));
        }

        private void BandedView_CalcRowHeight(object sender, RowHeightEventArgs e)
        {
            RowHeightSetter.Invoke(e, Num(4384));
        }

        private void BandedView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            AdvBandedGridView view = GridViewResolver.Convert(sender);
            // Only cells of the column matched by Str(6243) are painted here; this is the text
            // ConfigureUnboundColumn gives column3. All other cells keep default drawing.
            if (!TextComparer.Call(ComponentHolder081.Invoke(ColumnGetter.Invoke(e)), Str(6243)))
            {
                return;
            }

            Color color = EmptyColorGetter.Call();
            DataRow row = DataRowGetter.Invoke(view, ServiceHolder89.Invoke(e));
            if (row == null)
            {
                return;
            }

            // The field may hold a colour or a colour name. Both checks run, so if both match, the
            // name, checked second, wins. With neither, color stays empty.
            if (NullableColorCaster.Convert(RowFieldReader.Invoke(row, Str(2864))) != null)
            {
                color = ColorUnboxer.Unbox(RowFieldReader.Invoke(row, Str(2864)));
            }

            if (NameProbe.Convert(RowFieldReader.Invoke(row, Str(2864))) != null)
            {
                color = ColorResolver.Call(TextUnboxer.Unbox(RowFieldReader.Invoke(row, Str(2864))));
            }

            // The fill runs only when ArgbConverter gives a nonzero value for the chosen colour.
            // The bounds are first adjusted by Num(4388) and Num(4392), and Handled is then set
            // from IsSet(4396).
            if (ArgbConverter.Call(ref color) != 0)
            {
                Rectangle bounds = BoundsGetter.Invoke(e);
                Holder057.Call(ref bounds, Num(4388), Num(4392));
                InstanceHolder19.Invoke(InstanceHolder62.Invoke(e), color, bounds);
                DrawHandledSetter.Invoke(e, IsSet(4396));
            }
        }

        private void BandedView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (InstanceHolder0312.Invoke(e) != highlightedRowHandle)
            {
                return;
            }

            // The back colour comes from the default skin's colour Str(5495). The fore colour is
            // then computed from that back colour so text contrasts with it.
            Skin skin = InstanceHolder1112.Call(DefaultLookAndFeelGetter.Call());
            SingletonHolder03.Invoke(AppearanceGetter.Invoke(e), ServiceHolder103.Invoke(SkinColorsGetter.Invoke(skin), Str(5495)));
            ForeColorSetter.Invoke(AppearanceGetter.Invoke(e), ContrastCalculator.Compute(BackColorGetter.Invoke(AppearanceGetter.Invoke(e))));
        }

        private void BandedView_MouseMove(object sender, MouseEventArgs e)
        {
            AdvBandedGridView view = (AdvBandedGridView)sender;
            // Anything that is not a data row, such as a group row or empty space, counts as no
            // row, so only data rows are highlighted.
            int rowHandle = view.CalcHitInfo(new Point(e.X, e.Y)).RowHandle;
            if (!view.IsDataRow(rowHandle))
            {
                rowHandle = GridControl.InvalidRowHandle;
            }

            if (highlightedRowHandle == rowHandle)
            {
                return;
            }

            int previousRowHandle = highlightedRowHandle;
            highlightedRowHandle = rowHandle;
            // Both rows are repainted: the old one to lose the hover style and the new one to gain
            // it. BandedView_RowCellStyle reads highlightedRowHandle during the repaint, so the
            // field must be updated before these calls.
            view.RefreshRow(previousRowHandle);
            view.RefreshRow(rowHandle);
            view.GridControl.Cursor = view.IsDataRow(rowHandle) ? Cursors.Hand : Cursors.Default;
        }

        private void BandedView_MouseLeave(object sender, EventArgs e)
        {
            AdvBandedGridView view = (AdvBandedGridView)sender;
            if (highlightedRowHandle != GridControl.InvalidRowHandle)
            {
                view.RefreshRow(highlightedRowHandle);
            }

            highlightedRowHandle = GridControl.InvalidRowHandle;
            view.GridControl.Cursor = Cursors.Default;
        }

        private void Table_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Any change to the shown row refreshes the editors. The loading flag keeps that
            // refresh from being written back.
            if (e.Row == state)
            {
                LoadData();
            }
        }

        private void Table_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            // Going through the State setter blanks the editors. The handlers then see a null
            // state and no longer write to the deleted row.
            if (e.Row == state)
            {
                State = null;
            }
        }

        private void Table_Cleared(object sender, DataTableClearEventArgs e)
        {
            State = null;
        }

        private void SecondaryTable_Changed(object sender, EventArgs e)
        {
            // Sender and event data are ignored; every notification triggers a full rebuild.
            PopulateTokens();
        }
    }
}
