/*
 * Holds the state of an abstract docking application built on the Visual Basic
 * WindowsFormsApplicationBase: public events, private handler delegates, startup values,
 * DevExpress document and backstage fields, and four shared resource managers. The constructor
 * packs its parameters into a StartupOptions object, subscribes to error reports, sets up the base
 * through the holder calls, picks the error image and hands background work to
 * InstanceHolder1412.Call. The static resource managers are built once, when the type is
 * initialized, each by CreateResourceManager with its own key. Subclasses must supply Settings.
 */
namespace App.Grids {

    public abstract partial class DockingApplication : Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase, System.IDisposable {

		public event System.EventHandler Initialized;

		/// <summary>
		/// Declared with new, so this hides the base class Shutdown event; code holding a
		/// DockingApplication reference subscribes here, not to the base event.
		/// </summary>
		public new event System.EventHandler Shutdown;

		public event System.EventHandler Exit;

		public event System.EventHandler Idle2;

		public event System.EventHandler Started;

		public event System.EventHandler Idle;

		public event System.EventHandler Activated;

		private System.EventHandler deactivatedHandler;

		private System.EventHandler loadHandler;

		public event System.EventHandler<System.Windows.Forms.FormClosingEventArgs> FormClosing;

		public event System.EventHandler<System.Windows.Forms.FormClosedEventArgs> FormClosed;

		public event System.EventHandler<System.ComponentModel.CancelEventArgs> Closing;

		public event System.EventHandler Exited;

		public event System.EventHandler<System.ComponentModel.CancelEventArgs> Minimizing;

		public event System.EventHandler Paint;

		private System.EventHandler<System.ComponentModel.CancelEventArgs> closingHandler;

		private System.EventHandler startupHandler;

		private System.EventHandler<QueryArgs> dataHandler;

		public event System.EventHandler<DeferredLoadArgs> DataLoaded;

		private System.EventHandler<NavigationArgs> exceptionHandler;

		private System.EventHandler<DevExpress.XtraBars.Ribbon.BackstageViewItemEventArgs> backstageHandler;

		private System.EventHandler shutdownHandler;

		public event System.EventHandler Changed;

		private System.EventHandler<DevExpress.XtraBars.Docking2010.Views.QueryControlEventArgs> queryControlHandler;

		public event System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DeferredControlLoadEventArgs> DeferredControlLoad;

		public event System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs> DocumentActivated;

		public event System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs> DocumentClosed2;

		public event System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs> DocumentOpened2;

		public event System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs> DocumentDestroyed;

		public event System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DocumentCancelEventArgs> DocumentClosing;

		/// <summary>
		/// Volatile so that reads on other threads see the latest write; the constructor sets it
		/// from the product key check.
		/// </summary>
		protected volatile bool isLicensed;

		protected volatile bool isDisposing;

		private readonly bool splashEnabled;

		private DevExpress.Skins.SkinManager appSkin;

		private System.Drawing.Color? accentColor;

		private bool showTabs;

		/// <summary>
		/// One WorkspaceManager per Type key; the dictionary is created with the object and the
		/// reference never changes.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<System.Type, DevExpress.Utils.WorkspaceManager> workspaceManagers = new System.Collections.Generic.Dictionary<System.Type, DevExpress.Utils.WorkspaceManager>();

		private DevExpress.XtraSplashScreen.SplashScreenManager splashManager;

		private DevExpress.XtraBars.Docking2010.DocumentManager dockManager;

		private DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView tabView;

		private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem firstBackstageButton;

		private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem secondBackstageButton;

		private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem thirdBackstageButton;

		private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem fourthBackstageButton;

		private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem fifthBackstageButton;

		private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem primaryBackstageButton;

		private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem secondaryBackstageButton;

		/// <summary>
		/// Readonly, yet the constructor overwrites this initializer value with options.ShowSplash,
		/// which a constructor is allowed to do.
		/// </summary>
		private readonly bool isTrialMode = NumberCodes.GetInt32(2584) != 0;

		private bool isOfflineMode;

		private System.Timers.Timer refreshTimer;

		private bool isInitialized;

		private readonly System.Drawing.Icon appIcon;

		private readonly System.Drawing.Image splashImage;

		private readonly System.Drawing.Bitmap logoBitmap;

		private string themeName;

		private string userName;

		private string serverAddress;

		private string databaseName;

		private string reportFolder;

		private string logFolder;

		private string exportPath;

		/// <summary>
		/// Starts as an empty string rather than null.
		/// </summary>
		private volatile string lookAndFeelName = string.Empty;

		private bool isHandled;

		/// <summary>
		/// These four static fields are filled in declaration order during type initialization,
		/// each with a different string key.
		/// </summary>
		private static System.Resources.ResourceManager primaryResources = CreateResourceManager(4634);

		private static System.Resources.ResourceManager secondaryResources = CreateResourceManager(4713);

		private static System.Resources.ResourceManager tertiaryResources = CreateResourceManager(4812);

		private static System.Resources.ResourceManager quaternaryResources = CreateResourceManager(4879);

		public static int ResourceVersion = NumberCodes.GetInt32(2632);

		public DockingApplication(bool singleInstanceMode = default,
			System.Drawing.Icon applicationIcon = default,
			System.Drawing.Image applicationIconMenu = default,
			System.Drawing.Image applicationErrorIcon = default,
			System.Drawing.Color? applicationIconOverlay = default,
			bool enableErrorTracking = true,
			string aboutAssemblyInfoTitle = default,
			string aboutAssemblyInfoDescription = default,
			string aboutAssemblyInfoProduct = default,
			string aboutAssemblyInfoCopyright = default,
			string defaultStatusBarText = "#",
			string defaultUserName = "UserName") {

			// Parameters are copied onto StartupOptions under different names: applicationIconMenu
			// becomes SplashImage, aboutAssemblyInfoTitle becomes ProductKey, enableErrorTracking
			// becomes ShowSplash, defaultStatusBarText becomes Separator.
			var options = new StartupOptions();
			options.SplashImage = applicationIconMenu;
			options.ProductKey = aboutAssemblyInfoTitle;
			options.ConfigPath = aboutAssemblyInfoDescription;
			options.ShowSplash = enableErrorTracking;
			options.ResourcePath = aboutAssemblyInfoProduct;
			options.ProfilePath = aboutAssemblyInfoCopyright;
			options.Separator = defaultStatusBarText;
			options.UserNameLabel = defaultUserName;
			options.Owner = this;
			this.startupOptions = options;

			// Subscribed first, before any holder call or background action below is started.
			ErrorReporter.Reported += new NotifyHandler(OnErrorReported);
			InstanceHolder0122.Invoke(this, NumberCodes.GetInt32(2588) != 0);
			InstanceHolder262.Invoke(this, NumberCodes.GetInt32(2592) != 0);
			// The number read from NumberCodes is cast straight to the ShutdownMode enum.
			EmptyHolder02.Invoke(this, (Microsoft.VisualBasic.ApplicationServices.ShutdownMode)NumberCodes.GetInt32(2596));

			this.appIcon = applicationIcon;
			this.splashImage = options.SplashImage;

			System.Drawing.Bitmap errorImage;
			// A null applicationErrorIcon falls back to the SadCloudErrorImage resource; otherwise
			// the image is copied into a new Bitmap.
			if (applicationErrorIcon == default)
				errorImage = Properties.Resources.SadCloudErrorImage;
			else
				errorImage = new System.Drawing.Bitmap(applicationErrorIcon);
			this.logoBitmap = errorImage;

			this.splashEnabled = singleInstanceMode;
			// isTrialMode ends up equal to enableErrorTracking, which defaults to true.
			this.isTrialMode = options.ShowSplash;
			this.accentColor = applicationIconOverlay;

			// The splash image is loaded only when one was passed; DocumentFilters.Run and
			// InitializeInBackground below are queued in every case.
			if (options.SplashImage != null) {
				InstanceHolder1412.Call(TaskFactoryGetter.Invoke(), new System.Action(options.LoadSplashImage));
			}

			InstanceHolder1412.Call(TaskFactoryGetter.Invoke(), new System.Action(ApplicationHandlers.DocumentFilters.Run));

			// The license result depends on ProductKey, which is the aboutAssemblyInfoTitle
			// argument.
			this.isLicensed = EmptyHolder73.Invoke(options.ProductKey);
			// Activation work is queued only when the license check fails.
			if (!this.isLicensed) {
				InstanceHolder1412.Call(TaskFactoryGetter.Invoke(), new System.Action(options.Activate));
			}

			InstanceHolder1412.Call(TaskFactoryGetter.Invoke(), new System.Action(InitializeInBackground));

			InstanceHolder1172.Invoke();
			// Both fonts use the same family name from StringTable; size, style, unit and charset
			// come from separate NumberCodes entries.
			InstanceHolder0952.Invoke(new System.Drawing.Font(StringTable.Get(3863), NumberCodes.GetSingle(2600), (System.Drawing.FontStyle)NumberCodes.GetInt32(2604), (System.Drawing.GraphicsUnit)NumberCodes.GetInt32(2608), (byte)NumberCodes.GetInt32(2612)));
			FontHolder.Invoke(new System.Drawing.Font(StringTable.Get(3863), NumberCodes.GetSingle(2616), (System.Drawing.FontStyle)NumberCodes.GetInt32(2620), (System.Drawing.GraphicsUnit)NumberCodes.GetInt32(2624), (byte)NumberCodes.GetInt32(2628)));
			ComponentHolder.Invoke(new StartupComponent());
			NextInstanceHolder.Invoke(this, new Microsoft.VisualBasic.ApplicationServices.StartupNextInstanceEventHandler(OnStartupNextInstance));
			// Subscribing to its own Activated event comes last, after all other setup has run.
			this.Activated += new System.EventHandler(HandleActivated);
		}

		/// <summary>
		/// Each concrete subclass must provide this.
		/// </summary>
		public abstract ApplicationSettings Settings {get;}

		public static System.Resources.ResourceManager PrimaryResources {
			get { return primaryResources; }
		}

		public static System.Resources.ResourceManager SecondaryResources {
			get { return secondaryResources; }
		}

		public static System.Resources.ResourceManager TertiaryResources {
			get { return tertiaryResources; }
		}

		public static System.Resources.ResourceManager QuaternaryResources {
			get { return quaternaryResources; }
		}

		/// <summary>
		/// The resource name comes from StringTable by nameKey; it goes through the holder chain
		/// with the assembly found from the current method's type, and that same assembly is passed
		/// again as the last argument.
		/// </summary>
		private static System.Resources.ResourceManager CreateResourceManager(int nameKey) {
			var assembly = DefaultHolder04.Invoke(TypeHolder.Invoke(MethodHolder.GetCurrent()));
			return InstanceHolder1272.Invoke(InstanceHolder038.Invoke(JobHolder.Call(InstanceHolder0412.Call(assembly), StringTable.Get(nameKey))), assembly);
		}
	}
}
