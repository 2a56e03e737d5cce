/*
 * Tests for ErrorReporter and ReportSettingsPanel. Each case runs on its own STA thread and feeds
 * an exception into the reporter, either through Application.OnThreadException or by calling
 * ErrorReporter.OnUnhandledException directly. The tests collect the ReportModel objects raised
 * through the static Reported event. A WinForms timer on the same thread answers any modal dialog
 * opened during a call and reads the labels and panels it held. The reporter's event and
 * PendingText are static, and GridsApplication is shared through a Lazy, so the cases depend on
 * running one after another.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.VisualBasic.ApplicationServices;
using Xunit;

namespace App.Grids.Tests
{
    /// <summary>
    /// Parallel runs are turned off because every test here subscribes to or reads static members
    /// of ErrorReporter.
    /// </summary>
    [CollectionDefinition("Error reports", DisableParallelization = true)]
    public class ErrorReportCollection
    {
    }

    [Collection("Error reports")]
    public class ErrorReportTests
    {
        /// <summary>
        /// Built on the first read of Value, by whichever test thread gets there first, and reused
        /// by later tests from their own STA threads.
        /// </summary>
        private static readonly Lazy<GridsApplication> SharedApplication = new Lazy<GridsApplication>(() => new GridsApplication());

        /// <summary>
        /// Its ToString gives an empty string. The last test uses it to get a non-null pair from
        /// ValidateReport and to reach the reporting path that shows that pair.
        /// </summary>
        private sealed class BlankException : Exception
        {
            public override string ToString() { return string.Empty; }
        }

        /// <summary>
        /// Runs action on a new single-threaded-apartment thread, as WinForms controls and common
        /// dialogs need, and waits for it with no time limit. An exception from action is rethrown
        /// on the calling thread through ExceptionDispatchInfo, so xUnit sees the original
        /// exception and stack trace.
        /// </summary>
        private static void RunOnSta(Action action)
        {
            Exception error = null;
            Thread thread = new Thread(() => { try { action(); } catch (Exception ex) { error = ex; } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>
        /// Depth-first walk below control, not including control itself. A match is yielded and
        /// then searched too, so nested matches follow their parent in the results.
        /// </summary>
        private static IEnumerable<T> Find<T>(Control control) where T : Control
        {
            foreach (Control child in control.Controls)
            {
                if (child is T match)
                {
                    yield return match;
                }
                foreach (T inner in Find<T>(child))
                {
                    yield return inner;
                }
            }
        }

        // Answers each modal dialog this thread opens while body runs; answer sees the dialog and gives its result.
        private static void AnswerDialogs(Func<Form, DialogResult> answer, Action body)
        {
            // Remembers answered forms, so a dialog still open on the next tick is not answered
            // twice.
            HashSet<Form> answered = new HashSet<Form>();
            // The WinForms timer ticks only while this thread pumps messages, as it does inside
            // the modal loop of a dialog that body opens. Disposing the timer at the end of the
            // using stops further ticks.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    // Copied to a list because setting DialogResult closes the form, which changes
                    // Application.OpenForms during the loop.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form.Modal && form.Visible && !form.InvokeRequired && answered.Add(form))
                        {
                            form.DialogResult = answer(form);
                        }
                    }
                };
                timer.Start();
                body();
            }
        }

        /// <summary>
        /// Captures the exception with value, then rethrows with a bare throw, so the same
        /// exception object reaches Outer.
        /// </summary>
        private static void Inner(string value)
        {
            try
            {
                throw new InvalidOperationException("inner failure");
            }
            catch (Exception ex)
            {
                ErrorReporter.Capture(ex, value);
                throw;
            }
        }

        /// <summary>
        /// Adds its own value to the exception Inner already captured; the first test expects both
        /// values in one report.
        /// </summary>
        private static void Outer(string value)
        {
            try
            {
                Inner("inner-value");
            }
            catch (Exception ex)
            {
                ErrorReporter.Trace(ex, value);
                throw;
            }
        }

        /// <summary>
        /// Throws and catches the given exception so that it carries a stack trace, then returns
        /// the same object.
        /// </summary>
        private static Exception Thrown(Exception exception)
        {
            try
            {
                throw exception;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Records each ReportModel raised while OnUnhandledException handles the exception, in
        /// order. The finally removes the recorder so a failing call leaves nothing attached to the
        /// static event.
        /// </summary>
        private static List<ReportModel> Raise(Exception exception)
        {
            List<ReportModel> models = new List<ReportModel>();
            NotifyHandler record = (sender, e) => models.Add(e);
            ErrorReporter.Reported += record;
            try
            {
                ErrorReporter.OnUnhandledException(null, new ThreadExceptionEventArgs(exception));
            }
            finally
            {
                ErrorReporter.Reported -= record;
            }
            return models;
        }

        [Fact]
        public void AnUncaughtErrorInAHandlerIsReportedOnceAndShowsThePanelWhileTheProgramKeepsRunning()
        {
            RunOnSta(() =>
            {
                GridsApplication application = SharedApplication.Value;
                // Calls the protected OnInitialize with an empty command line. The test expects
                // this to route Application.ThreadException to the reporter; the finally below
                // removes that handler again.
                typeof(GridsApplication).GetMethod("OnInitialize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(application, new object[] { new ReadOnlyCollection<string>(new string[0]) });
                List<ReportModel> models = new List<ReportModel>();
                NotifyHandler record = (sender, e) => models.Add(e);
                List<string> shownContent = new List<string>();
                ErrorReporter.Reported += record;
                try
                {
                    // Copies the label texts of every ReportSettingsPanel in the report dialog,
                    // then closes the dialog with Cancel.
                    AnswerDialogs(dialog =>
                    {
                        shownContent.AddRange(Find<ReportSettingsPanel>(dialog).SelectMany(panel => Find<LabelControl>(panel)).Select(label => label.Text));
                        return DialogResult.Cancel;
                    }, () =>
                    {
                        try
                        {
                            Outer("outer-value");
                        }
                        catch (Exception ex)
                        {
                            // Raised on this thread so the report dialog opens inside body, where
                            // the timer can answer it.
                            Application.OnThreadException(ex);
                        }
                    });
                }
                finally
                {
                    ErrorReporter.Reported -= record;
                    Application.ThreadException -= ErrorReporter.OnUnhandledException;
                }

                // Capture, Trace and the thread event must together give one report. It carries
                // the inner exception and text with both values, and its whole content must appear
                // as one label of the shown panel.
                ReportModel model = Assert.Single(models);
                Assert.IsType<InvalidOperationException>(model.Exception);
                Assert.Contains("inner failure", model.Content);
                Assert.Contains("inner-value", model.Content);
                Assert.Contains("outer-value", model.Content);
                Assert.False(string.IsNullOrEmpty(model.Directory));
                Assert.False(string.IsNullOrEmpty(model.FileName));
                Assert.Contains(model.Content, shownContent);
                Assert.False(model.ExitApplication);
            });
        }

        [Fact]
        public void FatalKindsGetTheMessageBoxAndTheSingleInstanceErrorEndsTheProgram()
        {
            RunOnSta(() =>
            {
                GridsApplication application = SharedApplication.Value;
                Exception[] fatal = { new OutOfMemoryException("memory"), new AccessViolationException("access"), new Win32Exception(0, "win32"), Thrown(new SynchronizationLockException("lock")) };
                foreach (Exception exception in fatal)
                {
                    List<Form> dialogs = new List<Form>();
                    List<string> texts = new List<string>();
                    List<ReportModel> models = null;
                    AnswerDialogs(dialog =>
                    {
                        dialogs.Add(dialog);
                        texts.AddRange(Find<Label>(dialog).Select(label => label.Text));
                        Assert.Empty(Find<ReportSettingsPanel>(dialog));
                        return DialogResult.OK;
                    }, () => models = Raise(exception));
                    Assert.NotEmpty(dialogs);
                    // Each of these kinds must show a plain dialog captioned with its message and
                    // holding no report panel, yet raise one report that leaves the program
                    // running.
                    Assert.All(dialogs, dialog => Assert.Equal(exception.Message, dialog.Text));
                    if (exception is Win32Exception)
                    {
                        // The Win32Exception, built with error code 0, must also show the
                        // application's ResourceErrorMessage in a label.
                        Assert.Contains(application.ResourceErrorMessage, texts);
                    }
                    Assert.False(Assert.Single(models).ExitApplication);
                }
            });
            RunOnSta(() =>
            {
                GridsApplication application = SharedApplication.Value;
                List<Form> dialogs = new List<Form>();
                List<ReportModel> models = null;
                // A CantStartSingleInstanceException must be reported as handled and ending the
                // program, with no dialog at all.
                AnswerDialogs(dialog => { dialogs.Add(dialog); return DialogResult.OK; }, () => models = Raise(new CantStartSingleInstanceException()));
                ReportModel model = Assert.Single(models);
                Assert.True(model.ExitApplication);
                Assert.True(model.Handled);
                Assert.Empty(dialogs);
            });
        }

        [Fact]
        public void ThePanelShowsTheContentKeepsTheTypedNameAndShowsTheErrorBoxWhenSaveFails()
        {
            RunOnSta(() =>
            {
                ReportModel model = new ReportModel(Thrown(new InvalidOperationException("panel failure")));
                using (ReportSettingsPanel panel = new ReportSettingsPanel(model))
                using (Form window = new Form())
                {
                    window.Controls.Add(panel);
                    window.Show();
                    Assert.Contains(model.Content, Find<LabelControl>(panel).Select(label => label.Text));

                    // Typed with spaces at both ends; the static PendingText must hold the trimmed
                    // text.
                    Find<TextEdit>(panel).Single().Text = "  report name  ";
                    Assert.Equal("report name", ErrorReporter.PendingText);

                    List<string> captions = new List<string>();
                    // Clicking the panel's single SimpleButton must open one dialog, captioned
                    // with the message of the ArgumentException that setting this filter string on
                    // a SaveFileDialog throws.
                    AnswerDialogs(dialog => { captions.Add(dialog.Text); return DialogResult.OK; }, () => Find<SimpleButton>(panel).Single().PerformClick());
                    string filterError = Assert.Throws<ArgumentException>(() => new SaveFileDialog().Filter = "#12391").Message;
                    Assert.Equal(new[] { filterError }, captions);
                    window.Close();
                }
            });
        }

        [Fact]
        public void OkRunsValidateReportAndShowsThePairOfAReportThatFails()
        {
            RunOnSta(() =>
            {
                GridsApplication application = SharedApplication.Value;
                using (ReportSettingsPanel panel = new ReportSettingsPanel(new ReportModel(Thrown(new InvalidOperationException("valid")))))
                {
                    // An exception with normal text passes validation, so no pair comes back.
                    Assert.Null(panel.ValidateReport());
                }
                using (ReportSettingsPanel panel = new ReportSettingsPanel(new ReportModel(Thrown(new BlankException()))))
                {
                    // For empty exception text, the pair's second item is the default message of
                    // InvalidOperationException.
                    Tuple<string, string> pair = panel.ValidateReport();
                    Assert.NotNull(pair);
                    Assert.Equal(new InvalidOperationException().Message, pair.Item2);
                }

                List<string> captions = new List<string>();
                AnswerDialogs(dialog =>
                {
                    captions.Add(dialog.Text);
                    return DialogResult.OK;
                }, () => Raise(Thrown(new BlankException())));
                Assert.Contains(new InvalidOperationException().Message, captions);
            });
        }
    }
}
