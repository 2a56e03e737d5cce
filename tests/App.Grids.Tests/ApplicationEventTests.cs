/*
 * Drives GridsApplication end to end and checks its events: concurrent subscription, saved window
 * bounds across runs, hand-over from a second instance, system commands, keys and backstage
 * clicks, the timer and skin changes. Private members are reached by reflection through Field and
 * Call. RunApplication, also used by AboutCardTests, runs the application on its own STA thread
 * and calls the test body on the UI thread once the window is up. Tests that start it delete the
 * settings file first, and the assembly attribute turns off parallel runs, as they share that file
 * and process-wide state.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using Microsoft.VisualBasic.ApplicationServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace App.Grids.Tests
{
    public class ApplicationEventTests
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// Walks up the base types, because a private field declared on DockingApplication is not
        /// found on the GridsApplication type; throws MissingFieldException when no type in the
        /// chain declares the name.
        /// </summary>
        private static object Field(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Private);
                if (field != null)
                {
                    return field.GetValue(target);
                }
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// Looks only on the given type, so the caller passes the type that declares the method; an
        /// exception from the method arrives wrapped in TargetInvocationException.
        /// </summary>
        private static object Call(object target, Type type, string name, params object[] arguments)
        {
            return type.GetMethod(name, Private).Invoke(target, arguments);
        }

        /// <summary>Runs the application as Program does, on an STA thread, and calls whenShown once its main window shows.</summary>
        internal static void RunApplication(GridsApplication application, Action<GridsApplication> whenShown, params string[] arguments)
        {
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                // The body is posted with BeginInvoke so it runs on the UI thread from the message
                // loop; its failure is kept and rethrown on the test thread after Join.
                application.Started += (sender, e) => application.ShellForm.BeginInvoke(new Action(() =>
                {
                    try { whenShown(application); }
                    catch (Exception ex) { failure = ex; }
                    finally
                    {
                        // Closing the main window ends Run; a closing handler can cancel a Close,
                        // so it is retried up to ten times, stopping once the form is disposed.
                        for (int attempt = 0; attempt < 10 && !application.ShellForm.IsDisposed; attempt++)
                        {
                            application.ShellForm.Close();
                        }
                    }
                }));
                application.Run(arguments);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000), "the application did not end");
            if (failure != null)
            {
                throw new TargetInvocationException(failure);
            }
        }

        /// <summary>
        /// For each event, 32 distinct handlers are added from parallel threads and all must sit in
        /// the private field paired with it; removing them in parallel must leave that field null,
        /// so no add or remove was lost.
        /// </summary>
        [Fact]
        public void EveryCompareAndSwapEventKeepsConcurrentSubscribersOnTheFieldItsCommentNames()
        {
            using GridsApplication application = new GridsApplication();
            string[,] events =
            {
                { "ShutdownRequested", "shutdownHandler" }, { "StateChanged", "Changed" }, { "BackstageItemSelected", "backstageHandler" },
                { "DataLoadCompleted", "DataLoaded" }, { "ErrorOccurred", "exceptionHandler" }, { "QueryControl", "queryControlHandler" },
                { "DeferredControlLoading", "DeferredControlLoad" }, { "ActiveDocumentChanged", "DocumentActivated" },
                { "DocumentClosed", "DocumentClosed2" }, { "DocumentOpened", "DocumentOpened2" }, { "DocumentRemoved", "DocumentDestroyed" },
                { "BeforeDocumentClose", "DocumentClosing" },
            };
            for (int index = 0; index < events.GetLength(0); index++)
            {
                EventInfo info = typeof(DockingApplication).GetEvent(events[index, 0]);
                Delegate[] handlers = new Delegate[32];
                for (int handler = 0; handler < handlers.Length; handler++)
                {
                    // copy, declared inside the loop and used in the body, gives each lambda its
                    // own closure object, so the 32 delegates differ in Target and none equals
                    // another.
                    int copy = handler;
                    Action<object, EventArgs> body = (sender, e) => GC.KeepAlive(copy);
                    // Rebinds the lambda to the event's own handler type, which works because each
                    // handler type takes an object and an EventArgs or a type derived from it.
                    handlers[handler] = Delegate.CreateDelegate(info.EventHandlerType, body.Target, body.Method);
                }
                Parallel.ForEach(handlers, handler => info.AddEventHandler(application, handler));
                Assert.Equal(handlers.Length, ((Delegate)Field(application, events[index, 1])).GetInvocationList().Length);
                Parallel.ForEach(handlers, handler => info.RemoveEventHandler(application, handler));
                Assert.Null(Field(application, events[index, 1]));
            }

            EventHandler<QueryArgs> data = (sender, e) => { };
            typeof(DockingApplication).GetField("dataHandler", Private).SetValue(application, data);
            application.RemoveDataHandler(data);
            Assert.Null(Field(application, "dataHandler"));
        }

        /// <summary>
        /// The first run must leave a settings file behind, and a second fresh application must
        /// open with the bounds set in the first.
        /// </summary>
        [Fact]
        public void StartShowsTheRibbonWindowAndTheNextStartPutsItBackWhereItWas()
        {
            File.Delete(DockingApplication.SettingsPath);
            Rectangle bounds = new Rectangle(40, 30, 900, 640);
            RunApplication(new GridsApplication(), application =>
            {
                MainRibbonForm form = application.ShellForm;
                Assert.NotNull(form.Ribbon);
                Assert.NotNull(form.StatusBar);
                Assert.Contains(application.PrimaryBackstageButton, form.BackstageView.Items);
                application.ReportFolder = "reports";
                Assert.Equal(application.FullCaption, form.Text);
                Assert.True(application.IsTrialMode);
                Assert.False((bool)Field(application, "isLicensed"));
                form.Bounds = bounds;
            });
            Assert.True(File.Exists(DockingApplication.SettingsPath));

            RunApplication(new GridsApplication(), application => Assert.Equal(bounds, application.ShellForm.Bounds));
        }

        [Fact]
        public void ASecondStartHandsItsFilesToTheRunningWindow()
        {
            File.Delete(DockingApplication.SettingsPath);
            string path = PdfDocumentTests.MakePdf("handed over");
            RunApplication(new GridsApplication(), application =>
            {
                application.ShellForm.WindowState = FormWindowState.Minimized;
                // BringToForeground starts false, so true afterwards must come from the
                // application's handler.
                StartupNextInstanceEventArgs next = new StartupNextInstanceEventArgs(new ReadOnlyCollection<string>(new[] { path }), false);
                Call(application, typeof(WindowsFormsApplicationBase), "OnStartupNextInstance", next);
                Assert.True(next.BringToForeground);
                Assert.Equal(FormWindowState.Normal, application.ShellForm.WindowState);
                // OpenDocuments keeps the full path, while the active document's Tag keeps the
                // path as given.
                Assert.Contains(Path.GetFullPath(path), application.Settings.OpenDocuments);
                Assert.Equal(path, application.DocumentManager.View.ActiveDocument.Tag);
            });
        }

        [Fact]
        public void MainWindowEventsCanBeCancelledAndReachTheApplication()
        {
            File.Delete(DockingApplication.SettingsPath);
            RunApplication(new GridsApplication(), application =>
            {
                MainRibbonForm form = application.ShellForm;
                int minimizing = 0, minimized = 0, restored = 0, selected = 0;
                // Only the first minimize is cancelled: minimizing is 1 then, so the second
                // request goes through.
                application.Minimizing += (sender, e) => { minimizing++; e.Cancel = minimizing == 1; };
                form.Minimized += (sender, e) => minimized++;
                application.Paint += (sender, e) => restored++;
                MethodInfo windowProcedure = typeof(MainRibbonForm).GetMethod("WndProc", Private);
                // Builds a WM_SYSCOMMAND (0x0112) message whose wParam is the command; 0xF020 is
                // SC_MINIMIZE and 0xF120 SC_RESTORE, and each restore must raise the application's
                // Paint event once.
                Func<int, object[]> command = code => new object[] { Message.Create(form.Handle, 0x0112, (IntPtr)code, IntPtr.Zero) };

                windowProcedure.Invoke(form, command(0xF020));
                Assert.Equal(0, minimized);
                windowProcedure.Invoke(form, command(0xF020));
                Assert.Equal(1, minimized);
                windowProcedure.Invoke(form, command(0xF120));
                Assert.Equal(1, restored);
                // 0xF122 differs from 0xF120 only in the low four bits, which Windows reserves for
                // itself in system commands, so it must still count as a restore.
                windowProcedure.Invoke(form, command(0xF122));
                Assert.Equal(2, restored);

                Keys seen = Keys.None;
                // Replaces dataHandler with one that records the keys and marks them handled;
                // ProcessCmdKey must then return true and hand over Ctrl+O for a WM_KEYDOWN
                // (0x0100) message.
                EventHandler<QueryArgs> onKey = (sender, e) => { seen = ((CommandKeyEventArgs)e).KeyData; ((CommandKeyEventArgs)e).Handled = true; };
                typeof(DockingApplication).GetField("dataHandler", Private).SetValue(application, onKey);
                Message key = Message.Create(form.Handle, 0x0100, IntPtr.Zero, IntPtr.Zero);
                Assert.True((bool)typeof(MainRibbonForm).GetMethod("ProcessCmdKey", Private).Invoke(form, new object[] { key, Keys.Control | Keys.O }));
                Assert.Equal(Keys.Control | Keys.O, seen);

                bool shown = false;
                form.BackstageShown += (sender, e) => shown = true;
                application.BackstageItemSelected += (sender, e) => selected++;
                // Opening the application drop-down must raise BackstageShown, and clicking a
                // button item added later must raise BackstageItemSelected once.
                form.Ribbon.ShowApplicationDropDown();
                BackstageViewButtonItem item = new BackstageViewButtonItem();
                form.BackstageView.AddItem(item);
                item.PerformClick();
                Assert.True(shown);
                Assert.Equal(1, selected);

                BackstageViewTabItem tab = new BackstageViewTabItem();
                form.BackstageView.AddItem(tab);
                // The tab's bounds come from the child of the backstage view's first control whose
                // Tag is the tab.
                Rectangle tabBounds = form.BackstageView.Controls[0].Controls.Cast<Control>().Single(control => control.Tag == tab).Bounds;
                bool cancel = false;
                application.ErrorOccurred += (sender, e) => e.Cancel = cancel;
                // Presses 5 pixels inside the tab's top-left corner through the protected
                // OnMouseDown; the press is reported handled only once the ErrorOccurred handler
                // sets Cancel.
                Func<bool> pressTab = () =>
                {
                    DXMouseEventArgs press = new DXMouseEventArgs(new MouseEventArgs(MouseButtons.Left, 1, tabBounds.X + 5, tabBounds.Y + 5, 0));
                    typeof(Control).GetMethod("OnMouseDown", Private).Invoke(form.BackstageView, new object[] { press });
                    return press.Handled;
                };
                Assert.False(pressTab());
                cancel = true;
                Assert.True(pressTab());
            });
        }

        private sealed class RunningOperation : Control, IOperation
        {
            public int Resets;
            public bool IsFaulted => false;
            public bool IsCanceled => false;
            public bool IsCompleted => false;
            public bool IsPaused => false;
            public bool IsRunning => true;
            public bool IsClosed => false;
            public Exception GetError() => null;
            public void Cancel() { }
            public void Start() { }
            public void Reset() { Resets++; }
            public void Stop() { }
            public void Flush() { }
        }

        [Fact]
        public void TheRefreshTimerResetsActiveOperationsAndASkinChangeReachesTheLookAndFeelHandlers()
        {
            File.Delete(DockingApplication.SettingsPath);
            RunningOperation operation = new RunningOperation();
            RunApplication(new GridsApplication(), application =>
            {
                // The body runs on the UI thread, so the loop pumps messages with DoEvents to let
                // the timer tick, waiting up to 5 seconds for a first Reset.
                application.DocumentManager.View.AddDocument(operation);
                DateTime until = DateTime.Now.AddSeconds(5);
                while (operation.Resets == 0 && DateTime.Now < until)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                Assert.True(operation.Resets > 0);

                // Setting a skin must be recorded in lookAndFeelName, and when the form has an
                // ActionsBarColor its BackColor must equal it.
                UserLookAndFeel.Default.SetSkinStyle("Test Skin");
                Assert.Equal("Test Skin", Field(application, "lookAndFeelName"));
                Assert.Equal(application.ShellForm.ActionsBarColor.IsEmpty ? application.ShellForm.BackColor : application.ShellForm.ActionsBarColor, application.ShellForm.BackColor);
            });
        }
    }
}
