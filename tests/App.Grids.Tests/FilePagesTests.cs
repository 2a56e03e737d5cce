/*
 * Tests for the file manager's pages: BandedGridSetupControl, BandedGridPanel, and
 * BandedGridFilterView with its general panel. Each page is built by a factory on its own STA
 * thread and shown in a Form. The factory first adds rows to the dock manager's DataSet, so the
 * page binds to them when shown. The tests drive buttons, search text, editors, reflected mouse
 * handlers and posted window messages. They then check the resulting DataSet rows and grid rows.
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
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using Xunit;

namespace App.Grids.Tests
{
    public class FilePagesTests
    {
        /// <summary>
        /// Table and column names are looked up once and shared by every test.
        /// </summary>
        private static readonly string Values = StringTable.Get(2818), Links = StringTable.Get(2770), Files = StringTable.Get(2596), FileLinks = StringTable.Get(2888);
        private static readonly string Id = StringTable.Get(2839), Name = StringTable.Get(2855), FilePath = StringTable.Get(2607), Value = StringTable.Get(2753), Rating = StringTable.Get(2875), LinkId = StringTable.Get(2905);

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Runs create and body on a new STA thread inside a shown 1000 by 700 form. A run over 60
        /// seconds fails the Join assertion. An exception from either callback is rethrown as an
        /// XunitException carrying the full text.
        /// </summary>
        private static void Host(Func<IDockManager, Control> create, Action<IDockManager, Control> body)
        {
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    using GridsApplication application = new GridsApplication();
                    using Form form = new Form { Width = 1000, Height = 700 };
                    IDockManager dockManager = new IDockManager(application, new DocumentManager { MdiParent = form, View = new TabbedView() }, form);
                    Control control = create(dockManager);
                    form.Controls.Add(control);
                    form.Show();
                    Application.DoEvents();
                    body(dockManager, control);
                    // Clearing the active control and pumping again lets focus leave any editor
                    // before the form and application are disposed.
                    form.ActiveControl = null;
                    Application.DoEvents();
                }
                catch (Exception ex) { failure = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000), "the test did not end");
            if (failure != null)
                throw new Xunit.Sdk.XunitException(failure.ToString());
        }

        /// <summary>
        /// Pairs alternate column name and value, so AddRow(m, Values, Name, "x", Rating, 3) sets
        /// two columns. The row is filled before it joins the table. An odd count reads past the
        /// end, and a non-string name fails the cast.
        /// </summary>
        private static DataRow AddRow(IDockManager dockManager, string table, params object[] pairs)
        {
            DataRow row = dockManager.DataSet.Tables[table].NewRow();
            for (int index = 0; index < pairs.Length; index += 2)
                row[(string)pairs[index]] = pairs[index + 1];
            dockManager.DataSet.Tables[table].Rows.Add(row);
            return row;
        }

        /// <summary>
        /// Gives one column's value for each view row, in row-handle order; Convert.ToString turns
        /// DBNull into an empty string.
        /// </summary>
        private static string[] Shown(AdvBandedGridView view, string column)
        {
            return Enumerable.Range(0, view.RowCount).Select(handle => Convert.ToString(view.GetDataRow(handle)[column])).ToArray();
        }

        /// <summary>Posts the left button's release, which ends the drag that starts next.</summary>
        private static void ReleaseOnDrag(object sender, EventArgs e)
        {
            // Finds the non-public static four-parameter PostMessage. The message number is
            // converted to the type of that method's second parameter before the call.
            MethodInfo post = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethods(BindingFlags.Static | BindingFlags.NonPublic).First(method => method.Name == "PostMessage" && method.GetParameters().Length == 4);
            post.Invoke(null, new[] { ((Control)sender).Handle, Enum.ToObject(post.GetParameters()[1].ParameterType, 0x0202), IntPtr.Zero, IntPtr.Zero });
        }

        private static IEnumerable<Control> All(Control parent)
        {
            // Every descendant, each control followed by its own descendants.
            return parent.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(All(child)));
        }

        /// <summary>
        /// Shows the page, focuses row 0 and sends synchronous mouse input over the first cell.
        /// With press, it sends a press 2 pixels in and then a move 60 pixels in; without press,
        /// only the move.
        /// </summary>
        private static void DragFirstRow(Control filterView, string pageField, string panelField, string viewField, bool press)
        {
            Field<NavigationPane>(filterView, "navigationFrame").SelectedPage = Field<NavigationPageBase>(filterView, pageField);
            Application.DoEvents();
            AdvBandedGridView view = Field<AdvBandedGridView>(Field<Control>(filterView, panelField), viewField);
            Control surface = view.GridControl.Controls[0];
            view.FocusedRowHandle = 0;
            Rectangle cell = ((DataGridView)surface).GetCellDisplayRectangle(0, 0, false);
            foreach (string name in press ? new[] { "OnMouseDown", "OnMouseMove" } : new[] { "OnMouseMove" })
                typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(surface, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + (name == "OnMouseDown" ? 2 : 60), cell.Y + 20, 0) });
        }

        [Fact]
        public void ValuesPageAddsDeletesSearchesAndExportsItsRows()
        {
            Host(dockManager => new BandedGridSetupControl(dockManager), (dockManager, page) =>
            {
                AdvBandedGridView view = Field<AdvBandedGridView>(page, "bandedGridView");
                Button[] buttons = Field<Control>(page, "buttonPanel").Controls.OfType<Button>().ToArray();
                DataTable values = dockManager.DataSet.Tables[Values];
                // Counts rows already present, so the checks below hold whatever the table started
                // with.
                int before = values.Rows.Count;

                // The first button adds a row, which must become the focused and only selected
                // row.
                buttons[0].PerformClick();
                Assert.Equal(before + 1, values.Rows.Count);
                DataRow added = values.Rows[before];
                Assert.Same(added, view.GetDataRow(view.FocusedRowHandle));
                Assert.Equal(new[] { view.FocusedRowHandle }, view.GetSelectedRows());
                added[Name] = "alpha value";
                AddRow(dockManager, Values, Name, "beta value", StringTable.Get(2844), 7731);
                view.Columns[StringTable.Get(2844)].Visible = true;

                SearchControl search = Field<SearchControl>(page, "searchControl");
                search.Text = "alpha";
                Assert.Equal(new[] { "alpha value" }, Shown(view, Name));
                // The number sits in a visible column, yet searching for it must show no rows.
                search.Text = "7731";
                Assert.Equal(0, view.RowCount);
                search.Text = string.Empty;
                Assert.Equal(before + 2, view.RowCount);
                DataGridView surface = (DataGridView)view.GridControl.Controls[0];
                Rectangle firstRow = surface.GetCellDisplayRectangle(0, 0, false);
                Assert.Contains(Field<DevExpress.Utils.Menu.DXMenuItem>(page, "groupByMenuItem"), FileManagerTests.RightClick(view, surface, new Point(firstRow.X + 5, firstRow.Y + 5)));

                string target = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
                // Every 200 ms the timer looks for a modal dialog. Once found, it stops, types the
                // target path into the editable combo box and clicks the first button whose text
                // contains Save.
                System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 200 };
                answer.Tick += (sender, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
                    if (dialog == null) return;
                    answer.Stop();
                    All(dialog).OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = target;
                    All(dialog).OfType<Button>().First(button => button.Text.Contains("Save")).PerformClick();
                };
                answer.Start();
                buttons[2].PerformClick();
                string[] lines = File.ReadAllLines(target);
                // Expects one line per grid row, with fields separated by tabs.
                Assert.Equal(view.RowCount, lines.Length);
                Assert.Contains(lines, line => line.Split('\t').Contains("beta value") && line.Split('\t').Contains("7731"));

                view.ClearSelection();
                view.SelectRow(0);
                view.SelectRow(1);
                DataRow[] selected = { view.GetDataRow(0), view.GetDataRow(1) };
                // The second button deletes the selected rows, leaving them detached and the count
                // back at its start.
                buttons[1].PerformClick();
                Assert.All(selected, row => Assert.Equal(DataRowState.Detached, row.RowState));
                Assert.Equal(before, view.RowCount);
            });
        }

        [Fact]
        public void LinksPageShowsTheLinkRows()
        {
            Host(dockManager =>
            {
                AddRow(dockManager, Links, Name, "first link");
                AddRow(dockManager, Links, Name, "second link");
                return new BandedGridPanel(dockManager);
            }, (dockManager, page) =>
            {
                AdvBandedGridView view = Field<AdvBandedGridView>(page, "bandedView");
                // Compares only names ending in " link", so rows the table already holds do not
                // matter.
                Assert.Equal(new[] { "first link", "second link" }, Shown(view, Name).Where(name => name.EndsWith(" link")));
                Assert.Equal(SystemColors.Window, view.Appearance.Row.BackColor);
            });
        }

        [Fact]
        public void DraggingPressedRowsFromEitherPageReachesTheFilterViewAndUnpressedMovesDoNot()
        {
            Host(dockManager =>
            {
                AddRow(dockManager, Values, Name, "dragged value");
                AddRow(dockManager, Links, Name, "dragged link");
                AddRow(dockManager, Files, FilePath, PdfDocumentTests.MakePdf("dragged"));
                return new BandedGridFilterView(dockManager);
            }, (dockManager, filterView) =>
            {
                // refreshed counts the file grid's Refreshed events; ended counts DataBound on the
                // values page and LayoutChanged on the links page.
                int refreshed = 0, ended = 0;
                Field<BandedGridLayoutPanel>(filterView, "viewModel").Refreshed += (sender, e) => refreshed++;
                BandedGridSetupControl values = Field<BandedGridSetupControl>(filterView, "fileControl");
                BandedGridPanel links = Field<BandedGridPanel>(filterView, "pagesPanel");
                // These page events post a left-button release to the filter view's handle, so the
                // drag that follows ends without real mouse input.
                values.RowSelectionHandled += (sender, e) => ReleaseOnDrag(filterView, e);
                links.SelectionChanging += (sender, e) => ReleaseOnDrag(filterView, e);
                values.DataBound += (sender, e) => ended++;
                links.LayoutChanged += (sender, e) => ended++;
                // Each page is dragged once with the button pressed and once with a bare move.
                // Only the pressed drag may count, giving 1,1 after the values page and 2,2 after
                // the links page.
                foreach (bool press in new[] { true, false })
                    DragFirstRow(filterView, "filePage", "fileControl", "bandedGridView", press);
                Assert.Equal(new[] { 1, 1 }, new[] { refreshed, ended });
                foreach (bool press in new[] { true, false })
                    DragFirstRow(filterView, "pagesPage", "pagesPanel", "bandedView", press);
                Assert.Equal(new[] { 2, 2 }, new[] { refreshed, ended });
            });
        }

        [Fact]
        public void GeneralPageShowsAndWritesTheFocusedFileAndFollowsTheTables()
        {
            // Made on the test thread so the path is available to both callbacks.
            string pdf = PdfDocumentTests.MakePdf("general page");
            DataRow file = null, firstValue = null, secondValue = null, firstLink = null, secondLink = null;
            Host(dockManager =>
            {
                firstValue = AddRow(dockManager, Values, Name, "first value");
                secondValue = AddRow(dockManager, Values, Name, "second value");
                firstLink = AddRow(dockManager, Links, Name, "first link");
                secondLink = AddRow(dockManager, Links, Name, "second link");
                file = AddRow(dockManager, Files, FilePath, pdf, Value, firstValue[Id], Rating, 3, "Back Color", "Red");
                AddRow(dockManager, FileLinks, FilePath, pdf, LinkId, firstLink[Id]);
                return new BandedGridFilterView(dockManager);
            }, (dockManager, filterView) =>
            {
                BandedGridGeneralPanel page = Field<BandedGridGeneralPanel>(filterView, "generalPanel");
                AdvBandedGridView files = Field<AdvBandedGridView>(Field<BandedGridLayoutPanel>(filterView, "viewModel"), "bandedView");
                // Focusing the file's row must make it the general page's State.
                files.FocusedRowHandle = Enumerable.Range(0, files.RowCount).First(handle => files.GetDataRow(handle) == file);
                Assert.Same(file, page.State);
                GridLookUpEdit lookUp = Field<GridLookUpEdit>(page, "gridLookUp");
                ColorPickEdit color = Field<ColorPickEdit>(page, "colorEdit");
                RatingControl rating = Field<RatingControl>(page, "ratingControl");
                TokenEdit tokens = Field<TokenEdit>(page, "tokenEdit");
                Assert.Equal(firstValue[Id], lookUp.EditValue);
                Assert.Equal(Color.Red, color.EditValue);
                // The rating editor gives the stored 3 back as a decimal.
                Assert.Equal(3m, rating.EditValue);
                Assert.Equal("first link", tokens.Text);
                Assert.Equal(Path.GetFileName(pdf), Field<TextEdit>(page, "detailEdit1").Text);
                Assert.NotNull(Field<PictureEdit>(page, "pictureEdit").Image);

                // Each editor writes back to the file row. The colour is stored by name as "Blue",
                // and the rating as 5.
                lookUp.EditValue = secondValue[Id];
                color.EditValue = Color.Blue;
                rating.EditValue = 5;
                // The repeated token collapses to one, and the old link is replaced, so the file
                // keeps a single link to the second link row.
                tokens.Text = "second link, second link";
                Assert.Equal(new object[] { secondValue[Id], "Blue", 5 }, new[] { file[Value], file["Back Color"], file[Rating] });
                Assert.Equal(new[] { secondLink[Id] }, file.GetChildRows(FileLinks).Select(link => link[LinkId]));

                // On validation, text matching no value must add one value row with that name and
                // store its id in the file.
                lookUp.Text = "typed value";
                typeof(Control).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lookUp, new object[] { new System.ComponentModel.CancelEventArgs() });
                Assert.Equal(dockManager.DataSet.Tables[Values].Select().Single(row => Equals(row[Name], "typed value"))[Id], file[Value]);

                // Table changes flow back into the page: the rating editor, the token list, and
                // State once its row is deleted.
                file[Rating] = 1;
                Assert.Equal(1m, rating.EditValue);
                AddRow(dockManager, Links, Name, "third link");
                Assert.Contains(tokens.Properties.Tokens, token => token.Description == "third link");
                file.Delete();
                Assert.NotSame(file, page.State);
                Assert.NotEqual(Path.GetFileName(pdf), Field<TextEdit>(page, "detailEdit1").Text);
                page.State = AddRow(dockManager, Files, FilePath, "other.pdf");
                dockManager.DataSet.Tables[Files].Clear();
                Assert.Null(page.State);
                Assert.Equal(string.Empty, Field<TextEdit>(page, "detailEdit1").Text);
            });
        }

        [Fact]
        public void DeleteWithNothingSelectedDeletesTheFocusedValueAndClearsItFromItsFiles()
        {
            DataRow value = null, file = null;
            Host(dockManager =>
            {
                value = AddRow(dockManager, Values, Name, "used value");
                file = AddRow(dockManager, Files, FilePath, "uses a value.pdf", Value, value[Id]);
                return new BandedGridSetupControl(dockManager);
            }, (dockManager, page) =>
            {
                AdvBandedGridView view = Field<AdvBandedGridView>(page, "bandedGridView");
                view.ClearSelection();
                // No row is selected and only the value's row is focused, so the delete button
                // must act on the focused row.
                view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(handle => view.GetDataRow(handle) == value);
                Field<Control>(page, "buttonPanel").Controls.OfType<Button>().ElementAt(1).PerformClick();
                Assert.Equal(DataRowState.Detached, value.RowState);
                // The file that used the deleted value has that column cleared to DBNull.
                Assert.Equal(DBNull.Value, file[Value]);
            });
        }
    }
}
