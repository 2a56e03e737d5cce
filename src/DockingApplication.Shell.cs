/*
 * Builds and runs the application shell, an abstract WindowsFormsApplicationBase. It creates the
 * ribbon main form, a tabbed DocumentManager with a workspace panel docked beside it, a refresh
 * timer, and the form, view and application event wiring, and it writes settings to disk. The
 * framework overrides OnInitialize and OnCreateMainForm subscribe startup handlers and create
 * MainRibbonForm, after which the Initialize methods configure the form, documents, commands and
 * workspace. The isInitialized flag makes InitializeWorkspace run once through EnsureReady. Nearly
 * every method reports failures through ErrorReporter and then rethrows, so errors are recorded
 * and still propagate to the caller.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraBars.Docking2010.Views.WindowsUI;
using DevExpress.XtraBars.Ribbon;
using Microsoft.VisualBasic.ApplicationServices;

namespace App.Grids
{
    public abstract partial class DockingApplication : WindowsFormsApplicationBase, IDisposable
    {
        /// <summary>
        /// ApplyPendingUpdate sets State on this without a null check, so it must be assigned
        /// before that call.
        /// </summary>
        private ApplicationUpdate PendingUpdate;

        public event EventHandler ViewChanged;

        /// <summary>
        /// Joins the roaming application-data folder with this assembly's simple name, recomputed
        /// on each read; InitializeInBackground creates the folder.
        /// </summary>
        public static string ApplicationDirectory
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), typeof(DockingApplication).Assembly.GetName().Name); }
        }

        /// <summary>
        /// SaveSettings writes the settings file to this path inside ApplicationDirectory.
        /// </summary>
        public static string SettingsPath
        {
            get { return Path.Combine(ApplicationDirectory, "Settings.xml"); }
        }

        /// <summary>
        /// ResourceManager, Resources and TextResources all return the same project resource
        /// manager; the DisplayText scopes read their strings through TextResources.
        /// </summary>
        public static ResourceManager ResourceManager
        {
            get { return Properties.Resources.ResourceManager; }
        }

        public static ResourceManager Resources
        {
            get { return Properties.Resources.ResourceManager; }
        }

        public static ResourceManager TextResources
        {
            get { return Properties.Resources.ResourceManager; }
        }

        public string ProductTitle
        {
            get { return Info.Title; }
        }

        public string ResourceErrorMessage
        {
            get { return Properties.Resources.ResourceErrorMessage; }
        }

        public Color? AccentColor
        {
            get { return accentColor; }
        }

        public Icon ApplicationIcon
        {
            get { return appIcon; }
        }

        public RegistrationInfo Registration { get; set; }

        public BarManager BarManager { get; } = new BarManager();

        public DocumentManager DocumentManager
        {
            get { return dockManager; }
        }

        /// <summary>
        /// Only InitializeDocuments assigns this, so it stays null until then. SaveSettings allows
        /// for that with a null check, but RegisterDocument does not.
        /// </summary>
        public IDockManager DockManager { get; private set; }

        /// <summary>
        /// Is null when MainForm is missing or is not a MainRibbonForm. ToolbarHost and
        /// DocumentPanel guard it with ?., but the Initialize methods use it directly.
        /// </summary>
        public MainRibbonForm ShellForm
        {
            get { return MainForm as MainRibbonForm; }
        }

        public RibbonControl ToolbarHost
        {
            get { return ShellForm?.Ribbon; }
        }

        /// <summary>
        /// Returns the same ribbon as ToolbarHost.
        /// </summary>
        public RibbonControl DocumentPanel
        {
            get { return ShellForm?.Ribbon; }
        }

        /// <summary>
        /// Becomes true once the main form exists and has a window handle. HandleArguments opens
        /// files only in that case and otherwise just records their paths in settings.
        /// </summary>
        private bool IsViewReady
        {
            get { return MainForm != null && MainForm.IsHandleCreated; }
        }

        private bool TrackDocumentCount
        {
            get { return IsViewReady; }
        }

        /// <summary>
        /// Subscribes the thread-exception reporter and two startup handlers before base
        /// initialization. OnStartup is added before RaiseStarting, so it runs first. On failure
        /// the error is reported together with the command-line arguments and then rethrown.
        /// </summary>
        protected override bool OnInitialize(ReadOnlyCollection<string> commandLineArgs)
        {
            try
            {
                Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(ErrorReporter.OnUnhandledException);
                Startup += new StartupEventHandler(OnStartup);
                Startup += new StartupEventHandler(RaiseStarting);
                return base.OnInitialize(commandLineArgs);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportWithValue(ex, this, commandLineArgs);
                throw;
            }
        }

        /// <summary>
        /// Creates the shell form; OnMainFormCreated runs when its handle is created, which is the
        /// same moment IsViewReady turns true.
        /// </summary>
        protected override void OnCreateMainForm()
        {
            try
            {
                MainForm = new MainRibbonForm(this);
                MainForm.HandleCreated += new EventHandler(OnMainFormCreated);
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this);
                throw;
            }
        }

        /// <summary>
        /// Applies saved bounds only when both width and height are positive, so settings with no
        /// stored size keep the form's default placement. A saved Minimized state is turned into
        /// Normal, so the window does not open minimized.
        /// </summary>
        private void InitializeMainForm()
        {
            try
            {
                WindowSettings window = Settings.MainWindow;
                if (window.Width > 0 && window.Height > 0)
                {
                    MainForm.StartPosition = FormStartPosition.Manual;
                    MainForm.Bounds = new Rectangle(window.Left, window.Top, window.Width, window.Height);
                }
                MainForm.WindowState = window.WindowState == FormWindowState.Minimized ? FormWindowState.Normal : window.WindowState;
                // Keeps the form's existing icon when no application icon is loaded.
                MainForm.Icon = appIcon ?? MainForm.Icon;
                MainForm.Load += new EventHandler(OnInitialize);
                MainForm.Shown += new EventHandler(RaiseStarted);
                MainForm.Activated += new EventHandler(RaiseActivated);
                // The three FormClosing handlers run in subscription order: OnClosing, then
                // RaiseShuttingDown, then OnFormClosing.
                MainForm.FormClosing += new FormClosingEventHandler(OnClosing);
                MainForm.FormClosing += new FormClosingEventHandler(RaiseShuttingDown);
                MainForm.FormClosing += new FormClosingEventHandler(OnFormClosing);
                MainForm.FormClosed += new FormClosedEventHandler(OnFormClosed);
                ShellForm.CommandKey += new EventHandler<CommandKeyEventArgs>(OnData);
                ShellForm.BackstageItemSelecting += new EventHandler<BackstageItemSelectEventArgs>(OnException);
                ShellForm.BackstageItemClick += new EventHandler<BackstageViewItemEventArgs>(OnBackstageItem);
                ShellForm.Minimizing += new EventHandler<CancelEventArgs>(RaiseMinimizing);
                ShellForm.Restored += new EventHandler(RaiseRestored);
                ShellForm.BackstageView.AddItem(PrimaryBackstageButton);
                ShellForm.BackstageView.AddItem(SecondaryBackstageButton);
                // Sets the window title from FullCaption now that MainForm exists.
                UpdatePaths();
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this);
                throw;
            }
        }

        /// <summary>
        /// Needs MainForm and ShellForm to exist already, because the document manager is parented
        /// to MainForm and the workspace panel is stored on ShellForm. The 480-pixel workspace is
        /// added and brought to front first, then the tab control, so the tab control ends
        /// frontmost in z-order.
        /// </summary>
        private void InitializeDocuments()
        {
            try
            {
                tabView = new TabbedView();
                dockManager = new DocumentManager { MdiParent = MainForm, View = tabView };
                DockManager = new IDockManager(this, dockManager, MainForm);
                ShellForm.Workspace = new BandedGridFilterView(DockManager) { Dock = DockStyle.Left, Width = 480 };
                MainForm.Controls.Add(ShellForm.Workspace);
                ShellForm.Workspace.BringToFront();
                MainForm.Controls.Add(tabView.TabControl);
                tabView.TabControl.BringToFront();
                tabView.QueryControl += new QueryControlEventHandler(OnQueryControl);
                tabView.ControlShown += new DeferredControlLoadEventHandler(OnDeferredControlLoad);
                // Handlers run in subscription order: DocumentAdded calls OnDocumentOpened, then
                // ApplyDocumentSizing. DocumentClosed calls OnDocumentsChanged, then
                // OnDocumentClosed, then ApplyDocumentFilter.
                tabView.DocumentAdded += new DocumentEventHandler(OnDocumentOpened);
                tabView.DocumentAdded += new DocumentEventHandler(ApplyDocumentSizing);
                tabView.DocumentActivated += new DocumentEventHandler(ApplyDocumentFocusState);
                tabView.DocumentDeactivated += new DocumentEventHandler(ApplyDocumentLockState);
                tabView.DocumentClosing += new DocumentCancelEventHandler(OnDocumentClosing);
                tabView.DocumentClosed += new DocumentEventHandler(OnDocumentsChanged);
                tabView.DocumentClosed += new DocumentEventHandler(OnDocumentClosed);
                tabView.DocumentClosed += new DocumentEventHandler(ApplyDocumentFilter);
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this);
                throw;
            }
        }

        private void InitializeCommands()
        {
            try
            {
                // The timer fires every 1000 ms and raises Elapsed on MainForm's thread through
                // SynchronizingObject, so OnTimerElapsed can touch controls. It only starts in
                // InitializeWorkspace.
                refreshTimer = new System.Timers.Timer(1000) { SynchronizingObject = MainForm };
                refreshTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimerElapsed);
                UserLookAndFeel.Default.StyleChanged += new EventHandler(ApplySkinStyle);
                UserLookAndFeel.Default.StyleChangeProgress += new EventHandler<LookAndFeelProgressEventArgs>(OnLookAndFeelProgress);
                Application.Idle += new EventHandler(RaiseIdle);
                // ApplicationExit handlers run in this order: OnExiting, OnShutdown, RaiseExited.
                // Dispose removes the same three.
                Application.ApplicationExit += new EventHandler(OnExiting);
                Application.ApplicationExit += new EventHandler(OnShutdown);
                Application.ApplicationExit += new EventHandler(RaiseExited);
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this);
                throw;
            }
        }

        /// <summary>
        /// isInitialized is set before any other step, so a call to EnsureReady made during this
        /// method does not start it again. If a later step throws, the flag stays true and nothing
        /// retries.
        /// </summary>
        private void InitializeWorkspace()
        {
            try
            {
                isInitialized = true;
                refreshTimer.Start();
                // Merges the saved open documents with the command-line arguments, keeping
                // first-seen order and dropping exact duplicates. For example, saved {a, b} and
                // arguments {b, c} give a, b, c.
                HandleArguments(new ReadOnlyCollection<string>(Settings.OpenDocuments.Union(CommandLineArgs).ToList()));
                Initialized?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this);
                throw;
            }
        }

        private void InitializeInBackground()
        {
            try
            {
                // CreateDirectory does nothing when the folder already exists, so repeating this
                // is harmless.
                Directory.CreateDirectory(ApplicationDirectory);
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this);
                throw;
            }
        }

        /// <summary>
        /// Runs InitializeWorkspace on the first call only; once the flag is set, later calls
        /// return immediately.
        /// </summary>
        internal void EnsureReady()
        {
            try
            {
                if (!isInitialized)
                {
                    InitializeWorkspace();
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this);
                throw;
            }
        }

        private void HandleArguments(ReadOnlyCollection<string> arguments)
        {
            try
            {
                // Keeps only arguments that name existing files and makes them absolute against
                // the current directory; switches and missing paths are dropped.
                string[] paths = arguments.Where(File.Exists).Select(Path.GetFullPath).ToArray();
                // Except compares paths ordinally, so paths that differ only in letter case both
                // stay. ToList is needed because Except reads Settings.OpenDocuments lazily, and
                // enumerating that list while AddRange grows it would fail.
                Settings.OpenDocuments.AddRange(paths.Except(Settings.OpenDocuments).ToList());
                if (IsViewReady)
                {
                    // Passes all found paths to OpenFiles, including ones that were already listed
                    // in settings.
                    DockManager.OpenFiles(paths);
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportWithValue(ex, this, arguments);
                throw;
            }
        }

        /// <summary>
        /// Saves the dock manager first and then writes Settings to SettingsPath. The null check
        /// lets this run before InitializeDocuments has assigned DockManager.
        /// </summary>
        public void SaveSettings()
        {
            try
            {
                DockManager?.Save();
                Settings.Save(SettingsPath);
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this);
                throw;
            }
        }

        /// <summary>
        /// Refuses closing only once Dispose has set isDisposing.
        /// </summary>
        private bool CanClose()
        {
            return !isDisposing;
        }

        private void HandleActivated(object sender, EventArgs e)
        {
            try
            {
                SyncDocumentPanels();
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportHandler(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Raises Changed and changes no state of its own, just like ResetStateProperties.
        /// </summary>
        private void OnOfflineModeChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        private void ResetStateProperties()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Skips the update while MainForm is still null, so the method is safe to call before the
        /// form exists.
        /// </summary>
        private void UpdatePaths()
        {
            try
            {
                if (MainForm != null)
                {
                    MainForm.Text = FullCaption;
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this);
                throw;
            }
        }

        /// <summary>
        /// Ignores the document and undoes the shell ribbon merge, as UnmergeShellRibbon does.
        /// ShellForm may be null, but its Ribbon is used without a check.
        /// </summary>
        private void CloseDocumentView(BaseDocument document)
        {
            ShellForm?.Ribbon.UnMergeRibbon();
        }

        private void UnmergeShellRibbon()
        {
            ShellForm?.Ribbon.UnMergeRibbon();
        }

        /// <summary>
        /// Reads the document's path as text from its Tag; a null Tag converts to an empty string
        /// and is skipped. Rows.Find needs a primary key on the table. Because an existing path is
        /// not added again, each path appears once, stamped with the time it was first registered.
        /// A document that is not a BaseDocument fails the cast and is reported.
        /// </summary>
        private void RegisterDocument(object document)
        {
            try
            {
                string path = Convert.ToString(((BaseDocument)document).Tag);
                DataTable files = DockManager.DataSet.Tables[StringTable.Get(2596)];
                if (path.Length > 0 && files.Rows.Find(path) == null)
                {
                    DataRow row = files.NewRow();
                    row[StringTable.Get(2607)] = path;
                    row[StringTable.Get(2624)] = DateTime.Now;
                    files.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportWithValue(ex, this, document);
                throw;
            }
        }

        /// <summary>
        /// Caches one WorkspaceManager per form type rather than per form instance, so later forms
        /// of the same class reuse a manager whose TargetControl is the first form passed. The
        /// first lookup wires a WorkspaceEventScope to the manager's three events. A null form
        /// returns null and caches nothing.
        /// </summary>
        private WorkspaceManager GetWorkspaceManager(Form form)
        {
            try
            {
                if (form == null)
                {
                    return null;
                }
                if (!workspaceManagers.TryGetValue(form.GetType(), out WorkspaceManager manager))
                {
                    manager = new WorkspaceManager { TargetControl = form };
                    WorkspaceEventScope scope = new WorkspaceEventScope { DocumentType = form.GetType(), Manager = manager, Application = this };
                    manager.WorkspaceSaved += new EventHandler(scope.OnWorkspaceOpened);
                    manager.WorkspaceApplying += new WorkspaceEventHandler(scope.OnWorkspaceClosing);
                    manager.WorkspaceRemoved += new EventHandler(scope.OnWorkspaceDetached);
                    workspaceManagers.Add(form.GetType(), manager);
                }
                return manager;
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportWithValue(ex, this, form);
                throw;
            }
        }

        private void ApplyPendingUpdate()
        {
            PendingUpdate.State = StatusCode.None;
        }

        /// <summary>
        /// Sets isDisposing first, so CanClose refuses to close during teardown. Unsubscribing with
        /// a newly created delegate works because delegate equality compares target and method. The
        /// timer and document manager are disposed only if they were created.
        /// </summary>
        public void Dispose()
        {
            try
            {
                isDisposing = true;
                ErrorReporter.Reported -= new NotifyHandler(OnErrorReported);
                Application.ThreadException -= new System.Threading.ThreadExceptionEventHandler(ErrorReporter.OnUnhandledException);
                Application.Idle -= new EventHandler(RaiseIdle);
                Application.ApplicationExit -= new EventHandler(OnExiting);
                Application.ApplicationExit -= new EventHandler(OnShutdown);
                Application.ApplicationExit -= new EventHandler(RaiseExited);
                UserLookAndFeel.Default.StyleChanged -= new EventHandler(ApplySkinStyle);
                UserLookAndFeel.Default.StyleChangeProgress -= new EventHandler<LookAndFeelProgressEventArgs>(OnLookAndFeelProgress);
                refreshTimer?.Dispose();
                dockManager?.Dispose();
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this);
                throw;
            }
        }

        internal sealed class ApplicationUpdate
        {
            internal StatusCode State;
        }

        /// <summary>
        /// HasName and HasEmail treat null and empty the same way; Organization has no such check.
        /// </summary>
        public sealed class RegistrationInfo
        {
            public string Name { get; set; }
            public string Organization { get; set; }
            public string Email { get; set; }
            public bool HasName { get { return !string.IsNullOrEmpty(Name); } }
            public bool HasEmail { get { return !string.IsNullOrEmpty(Email); } }
        }
    }
}
