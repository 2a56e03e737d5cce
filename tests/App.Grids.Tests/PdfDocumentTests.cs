/*
 * Tests for the grids application's handling of PDF documents. Each test builds throwaway PDFs
 * with PdfPig, starts the application with those paths as command-line arguments, and then checks
 * the open tabs. It covers opening, failed opening, closing with neighbour activation and veto,
 * save-as, printing and flushing. Modal dialogs that would block a test are answered by a polling
 * timer, and the saved settings file is deleted before every run.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraPrinting;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace App.Grids.Tests
{
    public class PdfDocumentTests
    {
        /// <summary>
        /// Writes a one-page A4 PDF with the text in 12-point Helvetica at (25, 700) under a unique
        /// Guid-named file in the temp folder, and returns its path.
        /// </summary>
        internal static string MakePdf(string text)
        {
            PdfDocumentBuilder builder = new PdfDocumentBuilder();
            PdfDocumentBuilder.AddedFont font = builder.AddStandard14Font(Standard14Font.Helvetica);
            builder.AddPage(UglyToad.PdfPig.Content.PageSize.A4).AddText(text, 12, new PdfPoint(25, 700), font);
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            File.WriteAllBytes(path, builder.Build());
            return path;
        }

        /// <summary>Answers the next modal dialog with the given result, and gives back the text it showed.</summary>
        internal static Func<string> AnswerNextDialog(Form owner, DialogResult result)
        {
            // Captured by both the tick handler and the returned function, so the function gives
            // null until a dialog has been seen.
            string shown = null;
            // A Windows Forms timer ticks on the UI thread's message loop, so it keeps firing
            // while a modal dialog runs its own loop.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
                if (dialog == null) return;
                // Stopping before answering means only the first modal dialog found is answered.
                timer.Stop();
                // Joins the Text of the dialog's direct child controls, one per line.
                shown = string.Join("\n", dialog.Controls.Cast<Control>().Select(control => control.Text));
                // Setting DialogResult on a modal form closes it and makes ShowDialog return this
                // value.
                dialog.DialogResult = result;
            };
            timer.Start();
            return () => shown;
        }

        private static string ShownText(BaseDocument document)
        {
            // Single throws unless the viewer holds exactly one TextBox.
            return ((PdfViewerForm)document.Control).pdfViewer.Controls.OfType<TextBox>().Single().Text.Trim();
        }

        private static void Start(Action<GridsApplication> whenShown, params string[] arguments)
        {
            // Removes settings left by an earlier run so each test starts from the same state.
            File.Delete(DockingApplication.SettingsPath);
            ApplicationEventTests.RunApplication(new GridsApplication(), whenShown, arguments);
        }

        [Fact]
        public void PdfPathsOnTheCommandLineOpenAsTabsShowingTheirText()
        {
            string first = MakePdf("first file text"), second = MakePdf("second file text"), third = MakePdf("third file text");
            int opened = 0;
            Start(application =>
            {
                application.DocumentOpened += (sender, e) => opened++;
                // Only the two command-line files are expected here, and in order; the third is
                // opened later.
                Assert.Equal(new[] { "first file text", "second file text" }, application.DocumentManager.View.Documents.Select(ShownText));
                // Both paths should be registered as row keys in the table named by
                // StringTable.Get(2596).
                Assert.NotNull(application.DockManager.DataSet.Tables[StringTable.Get(2596)].Rows.Find(first));
                Assert.NotNull(application.DockManager.DataSet.Tables[StringTable.Get(2596)].Rows.Find(second));
                // Only the second, last-opened tab is expected to have an enabled ribbon.
                Assert.Equal(new[] { false, true }, application.DocumentManager.View.Documents.Select(document => ((PdfViewerForm)document.Control).Ribbon.Enabled));

                application.DockManager.OpenDocuments(new[] { third }, false);
                Assert.Equal("third file text", ShownText(application.DocumentManager.View.ActiveDocument));
                // The handler was attached after startup, so only the third file's opening is
                // counted.
                Assert.Equal(1, opened);
            }, first, second);
        }

        [Fact]
        public void AFileThatIsNotAPdfShowsTheErrorAndIsNotRegistered()
        {
            // GetTempFileName creates the file, which is then filled with non-PDF text.
            string bad = Path.GetTempFileName();
            File.WriteAllText(bad, "not a pdf");
            Start(application =>
            {
                // Armed before OpenFiles because the error dialog is modal and would block the
                // call.
                Func<string> shown = AnswerNextDialog(application.ShellForm, DialogResult.OK);
                application.DockManager.OpenFiles(new[] { bad });
                // A non-null result means a modal dialog appeared and was answered.
                Assert.NotNull(shown());
                Assert.Null(application.DockManager.DataSet.Tables[StringTable.Get(2596)].Rows.Find(bad));
            });
        }

        /// <summary>
        /// An operation that reports itself as paused and neither running nor completed; closing
        /// its tab is expected to bring up a prompt. Its control methods do nothing.
        /// </summary>
        private sealed class ModifiedOperation : Control, IOperation
        {
            public bool IsFaulted => false;
            public bool IsCanceled => false;
            public bool IsCompleted => false;
            public bool IsPaused => true;
            public bool IsRunning => false;
            public bool IsClosed => false;
            public Exception GetError() => null;
            public void Cancel() { }
            public void Start() { }
            public void Reset() { }
            public void Stop() { }
            public void Flush() { }
        }

        [Fact]
        public void ClosingATabActivatesItsNeighbourAndAModifiedOneAsksFirst()
        {
            string[] files = { MakePdf("one"), MakePdf("two"), MakePdf("three") };
            Start(application =>
            {
                BaseView view = application.DocumentManager.View;
                int closed = 0;
                application.DocumentClosed += (sender, e) => closed++;
                // Activating the middle tab first makes its close show which neighbour takes over;
                // the expected answer is the following tab.
                view.Controller.Activate(view.Documents[1]);
                view.Controller.Close(view.Documents[1]);
                Assert.Equal(new[] { "one", "three" }, view.Documents.Select(ShownText));
                Assert.Equal("three", ShownText(view.ActiveDocument));
                Assert.Equal(1, closed);
                bool veto = true;
                // Vetoes only the first close, then lets later closes through.
                application.BeforeDocumentClose += (sender, e) => { e.Cancel = veto; veto = false; };
                Assert.False(view.Controller.Close(view.ActiveDocument));
                // After the vetoed close, the active tab's ribbon must still be the one merged
                // into the shell.
                Assert.Same(((PdfViewerForm)view.ActiveDocument.Control).Ribbon, application.ShellForm.Ribbon.MergedRibbon);

                BaseDocument modified = view.AddDocument(new ModifiedOperation());
                // Cancel at the prompt must leave the modified document open.
                Func<string> prompt = AnswerNextDialog(application.ShellForm, DialogResult.Cancel);
                Assert.False(view.Controller.Close(modified));
                Assert.NotNull(prompt());
                Assert.Contains(modified, view.Documents);
                // Answering No to the same prompt lets the close go through.
                AnswerNextDialog(application.ShellForm, DialogResult.No);
                Assert.True(view.Controller.Close(modified));
            }, files);
        }

        [Fact]
        public void SaveAsPrintAndFlushWorkOnTheShownFile()
        {
            string file = MakePdf("kept");
            Start(application =>
            {
                BaseDocument document = application.DocumentManager.View.Documents.Single();
                PdfViewerForm form = (PdfViewerForm)document.Control;
                // Cancel on the form is expected to send the shown file to the printer recorded in
                // PrinterStandIn.PrintedFiles.
                form.Cancel();
                Assert.Equal(file, PrinterStandIn.PrintedFiles.Last());

                string copy = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
                form.pdfViewer.SaveDocument(copy);
                // The saved copy must match the source byte for byte.
                Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(copy));
                // Saving switches the form to the new path and renames the selected tab to its
                // file name.
                Assert.Equal(copy, form.DocumentPath);
                Assert.Equal(Path.GetFileName(copy), ((TabbedView)application.DocumentManager.View).TabControl.SelectedTab.Text);

                // Flush must neither add nor drop tabs, and the same document stays active.
                form.Flush();
                Assert.Single(application.DocumentManager.View.Documents);
                Assert.Same(document, application.DocumentManager.View.ActiveDocument);
            }, file);
        }
    }
}
