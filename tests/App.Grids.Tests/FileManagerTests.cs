/*
 * Tests for BandedGridFilterView. Each test builds the view inside a real Form on its own STA
 * thread, with a fresh IDockManager whose stored data and settings files are deleted first.
 * Reflection reaches the private controls and handlers, and rows are added straight to the dock
 * manager's DataSet. Results are read from the DataGridView surface inside the grid control: cell
 * values, the context menu, painted pixels, drag-and-drop effects, the filter page, tooltips and
 * the saved pane width. RightClick is shared with the page tests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace App.Grids.Tests
{
    public class FileManagerTests
    {
        /// <summary>
        /// Holds the controls one hosted test works with; Hosted fills every field before calling
        /// the test body.
        /// </summary>
        private sealed class Host
        {
            public GridsApplication Application;
            public IDockManager DockManager;
            public BandedGridFilterView View;
            public BandedGridLayoutPanel Panel;
            public AdvBandedGridView Grid;
            public GridControl Control;
            public DataGridView Surface;

            /// <summary>Adds the files-table row as the application's RegisterDocument does for an opened document.</summary>
            public DataRow AddFile(string path)
            {
                // Rows.Add with one value fills only the table's first column; the column set next
                // gets the current time.
                DataRow row = DockManager.DataSet.Tables[StringTable.Get(2596)].Rows.Add(path);
                row[StringTable.Get(2624)] = DateTime.Now;
                System.Windows.Forms.Application.DoEvents();
                return row;
            }

            /// <summary>
            /// Returns a cell's centre in screen coordinates. For a row that is not displayed, the
            /// rectangle is empty and the point is the surface's top-left corner.
            /// </summary>
            public Point CellOnScreen(int rowIndex, string fieldName)
            {
                Rectangle cell = Surface.GetCellDisplayRectangle(Surface.Columns[fieldName].Index, rowIndex, false);
                return Surface.PointToScreen(new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
            }
        }

        /// <summary>
        /// Finds only private instance fields declared on the owner's exact runtime type, not on
        /// its base classes. A missing field ends in a NullReferenceException.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Releases the right button over the surface's point and gives back the items of the menu the grid shows there.</summary>
        internal static DXMenuItem[] RightClick(GridView view, DataGridView surface, Point point)
        {
            DXMenuItem[] items = null;
            // Copies the offered menu items and sets Allow to false so no menu opens. Items stays
            // null if the event is not raised.
            PopupMenuShowingEventHandler record = (sender, e) => { items = e.Menu.Items.ToArray(); e.Allow = false; };
            view.PopupMenuShowing += record;
            // OnMouseUp is protected, so it is called through reflection. It runs synchronously,
            // so the menu event has fired by the time Invoke returns.
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(surface, new object[] { new MouseEventArgs(MouseButtons.Right, 1, point.X, point.Y, 0) });
            view.PopupMenuShowing -= record;
            return items;
        }

        /// <summary>
        /// Returns only buttons sitting directly in a FlowLayoutPanel that is itself a direct child
        /// of parent.
        /// </summary>
        private static IEnumerable<Button> Buttons(Control parent)
        {
            return parent.Controls.OfType<FlowLayoutPanel>().SelectMany(panel => panel.Controls.OfType<Button>());
        }

        private static void Hosted(Action<Host> body)
        {
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    // Deleting the stored data and settings files gives each test empty tables and
                    // the default layout.
                    File.Delete(IDockManager.DataPath);
                    File.Delete(DockingApplication.SettingsPath);
                    using (GridsApplication application = new GridsApplication())
                    using (Form form = new Form { Width = 1000, Height = 600 })
                    {
                        TabbedView tabView = new TabbedView();
                        Host host = new Host { Application = application };
                        host.DockManager = new IDockManager(application, new DocumentManager { MdiParent = form, View = tabView }, form);
                        host.View = new BandedGridFilterView(host.DockManager) { Dock = DockStyle.Left, Width = 800 };
                        form.Controls.Add(tabView.TabControl);
                        form.Controls.Add(host.View);
                        form.Show();
                        // One message pump creates handles and layout before the private fields
                        // and the surface are read.
                        Application.DoEvents();
                        host.Panel = Field<BandedGridLayoutPanel>(host.View, "viewModel");
                        host.Grid = Field<AdvBandedGridView>(host.Panel, "bandedView");
                        host.Control = Field<GridControl>(host.Panel, "gridControl");
                        // The grid control must hold exactly one DataGridView; Single throws
                        // otherwise.
                        host.Surface = host.Control.Controls.OfType<DataGridView>().Single();
                        body(host);
                    }
                }
                catch (Exception ex) { failure = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null)
                throw new Xunit.Sdk.XunitException(failure.ToString());
        }

        [Fact]
        public void TheFileManagerShowsItsFourPagesBesideTheFileGrid()
        {
            Hosted(host =>
            {
                NavigationPaneHost pane = Field<NavigationPaneHost>(host.View, "navigationFrame");
                // The four navigation pages, in order, must each hold exactly one control: the
                // view's general, file, pages and filter fields.
                Assert.Equal(new Control[] { Field<BandedGridGeneralPanel>(host.View, "generalPanel"), Field<BandedGridSetupControl>(host.View, "fileControl"), Field<BandedGridPanel>(host.View, "pagesPanel"), Field<FilterControl>(host.View, "filterControl") },
                    pane.Pages.Select(page => page.Controls.Cast<Control>().Single()));
                Assert.True(pane.Visible && pane.Pages[0].Visible && host.Surface.Visible);
                Assert.Same(host.View, host.Panel.Parent);
                Assert.True(host.Surface.ColumnCount > 10);
            });
        }

        [Fact]
        public void TheFileGridListsRegisteredFilesWithColumnsFromDiskAndTheCheckColumnWritesBack()
        {
            Hosted(host =>
            {
                string file = PdfDocumentTests.MakePdf("listed");
                DataRow row = host.AddFile(file);
                Assert.Equal(1, host.Surface.RowCount);
                Func<int, object> cell = key => host.Surface.Rows[0].Cells[StringTable.Get(key)].Value;
                // Size, name, extension, folder and write time are compared with the file on disk.
                Assert.Equal(new FileInfo(file).Length, Convert.ToInt64(cell(6878)));
                Assert.Equal(Path.GetFileName(file), cell(2855));
                Assert.Equal(".pdf", cell(6716));
                Assert.Equal(Path.GetDirectoryName(file), cell(6579));
                Assert.Equal(File.GetLastWriteTime(file), cell(5410));
                Assert.NotNull(cell(6802));

                // Ticking the check cell must write 1 into a different column of the underlying
                // row.
                host.Surface.Rows[0].Cells[StringTable.Get(5472)].Value = true;
                Assert.Equal(1, row[StringTable.Get(2875)]);

                // Converted back to surface coordinates because RightClick takes a client point.
                Point rowPoint = host.Surface.PointToClient(host.CellOnScreen(0, StringTable.Get(2855)));
                Assert.Contains(Field<DXMenuItem>(host.Panel, "sortAscMenuItem"), RightClick(host.Grid, host.Surface, rowPoint));
            });
        }

        [Fact]
        public void PaintedFileRowsShowTheirCellsAndSourceFileTakesTheRowsOrItsValuesBackColourAndTheMarkerThePickedColour()
        {
            Hosted(host =>
            {
                DataTable values = host.DockManager.DataSet.Tables[StringTable.Get(2818)];
                DataRow value = values.Rows.Add(null, null, "value", "Blue");
                host.AddFile(PdfDocumentTests.MakePdf("none"));
                host.AddFile(PdfDocumentTests.MakePdf("own"));
                // The third file has no colour of its own but points at the "Blue" value row
                // through that row's id.
                host.AddFile(PdfDocumentTests.MakePdf("parent"))[StringTable.Get(2753)] = value[StringTable.Get(2839)];
                host.Grid.FocusedRowHandle = 1;
                // With row 1 focused, setting the general page's colour picker gives that file its
                // own red.
                Field<ColorPickEdit>(Field<BandedGridGeneralPanel>(host.View, "generalPanel"), "colorEdit").EditValue = Color.Red;
                Dictionary<int, bool> painted = new Dictionary<int, bool>();
                // Records, per row handle, whether the Source File column's custom draw took over
                // the painting.
                host.Grid.CustomDrawCell += (sender, e) => { if (e.Column.FieldName == "Source File") painted[e.RowHandle] = e.Handled; };
                host.Surface.Refresh();
                // Row 0 has no colour and gets default painting. Row 1 has its own colour and row
                // 2 gets one through its value, so the handler paints both.
                Assert.Equal(new[] { false, true, true }, Enumerable.Range(0, 3).Select(handle => painted[handle]));

                using (Bitmap bitmap = new Bitmap(host.Surface.Width, host.Surface.Height))
                {
                    host.Surface.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
                    // Samples the pixel one in from the left and two above a row's bottom, where
                    // the marker sits.
                    Func<int, Color> marker = rowIndex => bitmap.GetPixel(1, host.Surface.GetRowDisplayRectangle(rowIndex, false).Bottom - 2);
                    Assert.Equal(Color.Red.ToArgb(), marker(1).ToArgb());
                    Assert.NotEqual(Color.Red.ToArgb(), marker(0).ToArgb());
                }

                // Scrolled down, a row's visible index passes the count of the rows on screen.
                for (int file = 0; file < 15; file++)
                    host.AddFile(PdfDocumentTests.MakePdf("more"));
                // The three earlier files plus fifteen more make 18 rows, so last is 17.
                int last = host.Surface.RowCount - 1;
                host.Grid.FocusedRowHandle = last;
                host.Surface.FirstDisplayedScrollingRowIndex = last;
                // Proves the focused row's index is past the rows that fit on screen, so painting
                // must follow the scrolled position.
                Assert.True(host.Surface.DisplayedRowCount(true) <= last);
                using (Bitmap bitmap = new Bitmap(host.Surface.Width, host.Surface.Height))
                {
                    host.Surface.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
                    Rectangle lastRow = host.Surface.GetRowDisplayRectangle(last, false);
                    Assert.Equal(SystemColors.Highlight.ToArgb(), bitmap.GetPixel(lastRow.Right - 3, lastRow.Bottom - 3).ToArgb());
                }
            });
        }

        [Fact]
        public void DoubleClickingAFileRowActivatesItsOpenDocument()
        {
            Hosted(host =>
            {
                string first = PdfDocumentTests.MakePdf("first"), second = PdfDocumentTests.MakePdf("second");
                // Opening both files makes the second one active, which the next line checks
                // before the double click.
                host.DockManager.OpenFiles(new[] { first, second });
                host.AddFile(first);
                host.AddFile(second);
                Assert.Equal(second, host.DockManager.DocumentManager.View.ActiveDocument.Tag);

                // The double click carries no position, so the real cursor is moved over row 0 and
                // messages are pumped first.
                Cursor.Position = host.CellOnScreen(0, StringTable.Get(2855));
                Application.DoEvents();
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(host.Surface, new object[] { EventArgs.Empty });
                Assert.Equal(first, host.DockManager.DocumentManager.View.ActiveDocument.Tag);
            });
        }

        [Fact]
        public void ACriteriaInTheFilterPageNarrowsTheFileGridAndClearingShowsAll()
        {
            Hosted(host =>
            {
                string kept = PdfDocumentTests.MakePdf("kept");
                host.AddFile(kept);
                host.AddFile(PdfDocumentTests.MakePdf("other"));
                FilterControl filter = Field<FilterControl>(host.View, "filterControl");
                NavigationPaneHost pane = Field<NavigationPaneHost>(host.View, "navigationFrame");
                // Clicks the navigation button whose Tag is the page holding the filter control.
                Buttons(pane).Single(button => button.Tag == filter.Parent).PerformClick();

                filter.FilterCriteria = new BinaryOperator(StringTable.Get(2855), Path.GetFileName(kept), BinaryOperatorType.Equal);
                Assert.Equal(1, host.Surface.RowCount);
                Assert.Equal(kept, host.Grid.GetDataRow(0)[StringTable.Get(2607)]);

                Buttons(filter).Single(button => button.Text == "Clear").PerformClick();
                Assert.Equal(2, host.Surface.RowCount);
            });
        }

        [Fact]
        public void DroppingValueAndLinkRowsOnFilesSetsTheValueAndAddsOnlyMissingLinks()
        {
            Hosted(host =>
            {
                DataSet data = host.DockManager.DataSet;
                string[] paths = { PdfDocumentTests.MakePdf("a"), PdfDocumentTests.MakePdf("b"), PdfDocumentTests.MakePdf("c") };
                DataRow[] files = paths.Select(host.AddFile).ToArray();
                DataRow first = data.Tables[StringTable.Get(2818)].Rows.Add(null, null, "first");
                DataRow second = data.Tables[StringTable.Get(2818)].Rows.Add(null, null, "second");
                DataRow[] links = { data.Tables[StringTable.Get(2770)].Rows.Add(null, null, "one"), data.Tables[StringTable.Get(2770)].Rows.Add(null, null, "two") };
                data.Tables[StringTable.Get(2888)].Rows.Add(paths[0], links[0][StringTable.Get(2839)]);
                // Rows 0 and 1 are selected, so a drop on either row applies to both.
                host.Grid.SelectRow(0);
                host.Grid.SelectRow(1);
                MethodInfo dragOver = typeof(BandedGridLayoutPanel).GetMethod("HandleGridDragOver", BindingFlags.NonPublic | BindingFlags.Instance);
                MethodInfo drop = typeof(BandedGridLayoutPanel).GetMethod("HandleGridDrop", BindingFlags.NonPublic | BindingFlags.Instance);
                // Builds drag arguments carrying the rows with no key state and calls the private
                // handler with the grid control as sender. Returns the effect the handler chose.
                Func<MethodInfo, object, Point, DragDropEffects> raise = (handler, rows, point) =>
                {
                    DragEventArgs e = new DragEventArgs(new DataObject(rows), 0, point.X, point.Y, DragDropEffects.All, DragDropEffects.None);
                    handler.Invoke(host.Panel, new object[] { host.Control, e });
                    return e.Effect;
                };
                Point overFirst = host.CellOnScreen(0, StringTable.Get(2855));
                Point overThird = host.CellOnScreen(2, StringTable.Get(2855));

                // A value row over a file cell may move. A file row, or any row over a point near
                // the surface's bottom-left corner, gets no effect.
                Assert.Equal(DragDropEffects.Move, raise(dragOver, new[] { first }, overFirst));
                Assert.Equal(DragDropEffects.None, raise(dragOver, new[] { files[2] }, overFirst));
                Assert.Equal(DragDropEffects.None, raise(dragOver, new[] { first }, host.Surface.PointToScreen(new Point(5, host.Surface.Height - 5))));

                raise(drop, new[] { first, second }.Concat(links).ToArray(), overFirst);
                // Both selected files take the id of the first dropped value, and the unselected
                // third file stays empty.
                Assert.Equal(new object[] { first[StringTable.Get(2839)], first[StringTable.Get(2839)], DBNull.Value }, files.Select(file => file[StringTable.Get(2753)]));
                // File 0 already linked to link one, so it gains only link two; file 1 gains both
                // links; file 2 gets none.
                Assert.Equal(new[] { 2, 2, 0 }, files.Select(file => file.GetChildRows(StringTable.Get(2888)).Length));
                // The drop must leave no pending changes in the data set.
                Assert.False(data.HasChanges());
                MethodInfo detailText = typeof(BandedGridLayoutPanel).GetMethod("CreateDetailText", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.Equal("first one two", detailText.Invoke(host.Panel, new object[] { files[0], true, true, false }));

                // A drop on the unselected third file changes only that file; the second file
                // keeps the first value.
                raise(drop, new[] { second }, overThird);
                Assert.Equal(new object[] { first[StringTable.Get(2839)], second[StringTable.Get(2839)] }, files.Skip(1).Select(file => file[StringTable.Get(2753)]));
            });
        }

        [Fact]
        public void TheDescriptionTooltipShowsTheFilesPathAndAPreview()
        {
            Hosted(host =>
            {
                string file = PdfDocumentTests.MakePdf("preview");
                host.AddFile(file);
                // Converted to grid-control coordinates, which ShowHint takes.
                Point cell = host.Control.PointToClient(host.CellOnScreen(0, StringTable.Get(5383)));
                ToolTipControlInfo info = host.Control.ToolTipController.ShowHint(host.Control, cell);
                // The hint's object and first line are the file path, and its second item carries
                // a preview image.
                Assert.Equal(file, info.Object);
                Assert.Equal(file, info.SuperTip.Items[0].Text);
                Assert.NotNull(info.SuperTip.Items[1].Image);
                Assert.Null(host.Control.ToolTipController.ShowHint(host.Control, host.Control.PointToClient(host.CellOnScreen(0, StringTable.Get(2855)))));
            });
        }

        [Fact]
        public void ThePaneButtonTogglesThePaneAndSavingKeepsItsWidthForTheNextView()
        {
            Hosted(host =>
            {
                NavigationPaneHost pane = Field<NavigationPaneHost>(host.View, "navigationFrame");
                Button paneButton = Buttons(pane).First(button => button.Text == "\u2261");
                // Each click switches ShowMode between ImageAndText and Image. From Collapsed, a
                // click returns the pane to Default.
                pane.PageProperties.ShowMode = ItemShowMode.ImageAndText;
                paneButton.PerformClick();
                Assert.Equal(ItemShowMode.Image, pane.PageProperties.ShowMode);
                paneButton.PerformClick();
                Assert.Equal(ItemShowMode.ImageAndText, pane.PageProperties.ShowMode);
                pane.State = NavigationPaneState.Collapsed;
                paneButton.PerformClick();
                Assert.Equal(NavigationPaneState.Default, pane.State);

                pane.Width = 234;
                host.DockManager.Save();
                Assert.Equal(234, host.Application.Settings.FileLayout.FileSettings.NavigationPaneWidth);
                using (BandedGridFilterView next = new BandedGridFilterView(host.DockManager))
                {
                    host.View.Parent.Controls.Add(next);
                    Application.DoEvents();
                    // A second view on the same parent opens its pane at the saved 234 pixels
                    // after a message pump.
                    Assert.Equal(234, Field<NavigationPaneHost>(next, "navigationFrame").Width);
                }
            });
        }
    }
}
