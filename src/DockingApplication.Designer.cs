#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraSplashScreen;
using Microsoft.VisualBasic.ApplicationServices;

namespace App.Grids {
    
    
        public abstract partial class DockingApplication : WindowsFormsApplicationBase, IDisposable {

        private void OnStartupNextInstance(object sender, StartupNextInstanceEventArgs e) {
            if (MainForm != null && MainForm.IsHandleCreated) {
                MainForm.Activate();
                if (MainForm.WindowState == FormWindowState.Minimized) {
                    MainForm.WindowState = FormWindowState.Normal;
                }
            }
            e.BringToForeground = true;
            HandleArguments(e.CommandLine);
        }

        private void OnErrorReported(object sender, ReportModel e) {
            SplashScreenManager.CloseForm(false);
            if (e.Exception is CantStartSingleInstanceException) {
                Application.Exit();
                e.ExitApplication = true;
                e.Handled = true;
                return;
            }
            try {
                StackTrace stackTrace = new StackTrace(e.Exception, true);
                Win32Exception win32Exception = e.Exception as Win32Exception;
                if (e.Exception is OutOfMemoryException
                    || e.Exception is AccessViolationException
                    || (win32Exception != null && win32Exception.NativeErrorCode == 0)
                    || e.Exception.GetBaseException().TargetSite.Name == StringTable.Get(3968)
                    || (stackTrace.FrameCount > 0 && stackTrace.GetFrame(0).GetMethod().Name == StringTable.Get(3968))
                    || e.Exception is SynchronizationLockException) {
                    string message = Localization.GetString(StringTable.Get(2513));
                    if (win32Exception != null) {
                        message = ResourceErrorMessage;
                    }
                    MessageBoxService.Show(MainForm, message, e.Exception.Message, MessageBoxCommandsHolder.Value);
                    e.Handled = true;
                }
                if (!e.Handled) {
                    using (ReportSettingsPanel panel = new ReportSettingsPanel(e)) {
                        if (MessageBoxService.ShowDialog(MainForm, panel, Localization.GetString(StringTable.Get(3979)), string.Empty) == DialogResult.OK) {
                            Tuple<string, string> error = panel.ValidateReport();
                            if (error != null) {
                                MessageBoxService.Show(MainForm, error.Item1, error.Item2, MessageBoxCommandsHolder.Value);
                            }
                        }
                    }
                }
            } catch {
            } finally {
                e.ExitApplication = false;
                e.Handled = true;
            }
        }

        private void OnInitialize(object sender, EventArgs e) {
            Action action = new Action(InitializeWorkspace);
            if (MainForm != null && MainForm.IsHandleCreated && MainForm.InvokeRequired) {
                MainForm.Invoke(action);
                return;
            }
            action();
        }

        private void OnTimerElapsed(object sender, System.Timers.ElapsedEventArgs e) {
            if (MainForm == null || !MainForm.IsHandleCreated) {
                return;
            }
            foreach (BaseDocument document in DocumentManager.View.Documents.Union(DocumentManager.View.FloatDocuments)) {
                IOperation operation = document as IOperation ?? document.Control as IOperation ?? FallbackOperationHolder.Store;
                if (operation != null && operation.IsRunning) {
                    operation.Reset();
                }
            }
        }

        private void RaiseIdle(object sender, EventArgs e) {
            EventHandler handler = Idle;
            if (handler != null) {
                handler(sender, e);
            }
        }

        private void RaiseActivated(object sender, EventArgs e) {
            EventHandler handler = Activated;
            if (handler != null) {
                handler(sender, e);
            }
        }

        private void RaiseStarting(object sender, EventArgs e) {
            EventHandler handler = Idle2;
            if (handler != null) {
                handler(sender, e);
            }
        }

        private void RaiseStarted(object sender, EventArgs e) {
            EventHandler handler = Started;
            if (handler != null) {
                handler(sender, e);
            }
        }

        private void OnMainFormCreated(object sender, EventArgs e) {
            BarManager.Form = MainForm;
            InitializeMainForm();
            InitializeDocuments();
            InitializeCommands();
        }

        private void OnExiting(object sender, EventArgs e) {
            SplashScreenManager.CloseForm(false);
            SaveSettings();
            HandleArguments(CommandLineArgs);
            if (!DocumentManager.View.Documents.Union(DocumentManager.View.FloatDocuments).Any()) {
                Settings.OpenDocuments.Clear();
            }
            if (PendingUpdate != null && PendingUpdate.State != StatusCode.None) {
                ApplyPendingUpdate();
            }
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e) {
            EventHandler<FormClosingEventArgs> handler = FormClosing;
            if (handler != null) {
                handler(sender, e);
            }
            if (e.Cancel) {
                return;
            }
            BaseDocument document = DocumentManager.View.ActiveDocument ?? DocumentManager.View.ActiveFloatDocument;
            if (document != null && document.Form.Visible) {
                DocumentManager.View.Controller.Close(document);
                e.Cancel = DocumentManager.View.Documents.Union(DocumentManager.View.FloatDocuments).Any();
                return;
            }
            e.Cancel = !CanClose();
        }

        private void OnFormClosed(object sender, FormClosedEventArgs e) {
            if (MainForm.WindowState == FormWindowState.Normal) {
                Settings.MainWindow.Left = MainForm.Left;
                Settings.MainWindow.Top = MainForm.Top;
                Settings.MainWindow.Width = MainForm.Width;
                Settings.MainWindow.Height = MainForm.Height;
            }
            Settings.MainWindow.WindowState = MainForm.WindowState;
            EventHandler<FormClosedEventArgs> handler = FormClosed;
            if (handler != null) {
                handler(sender, e);
            }
        }

        private void RaiseShuttingDown(object sender, CancelEventArgs e) {
            EventHandler<CancelEventArgs> handler = Closing;
            if (handler != null) {
                handler(sender, e);
            }
        }

        private void RaiseExited(object sender, EventArgs e) {
            EventHandler handler = Exited;
            if (handler != null) {
                handler(sender, e);
            }
        }

        private void RaiseMinimizing(object sender, CancelEventArgs e) {
            EventHandler<CancelEventArgs> handler = Minimizing;
            if (handler != null) {
                handler(sender, e);
            }
        }

        private void RaiseRestored(object sender, EventArgs e) {
            EventHandler handler = Paint;
            if (handler != null) {
                handler(sender, e);
            }
        }
    }
}
#pragma warning restore 1591
