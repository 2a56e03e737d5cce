/*
 * Exposes the application's settings and two lazily built backstage buttons as properties, builds
 * caption, version and registration strings from them, and handles shutdown and skin events. Every
 * accessor wraps its body in a try/catch that passes the exception and its context to
 * ErrorReporter, then rethrows. For setters, that context includes the incoming value. The button
 * getters create each button on first read and cache it in a field, so later reads return the same
 * instance. The ReportFolder, LogFolder and ExportPath setters call UpdatePaths after storing.
 * ShortCaption and FullCaption read ReportFolder, ExportPath and RegistrationText back through
 * their getters, so each caption reflects the current values.
 */
using Microsoft.VisualBasic.ApplicationServices;
using System;
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraBars.Ribbon;

namespace App.Grids
{
    public abstract partial class DockingApplication : WindowsFormsApplicationBase, IDisposable
    {
        /// <summary>
        /// The button is built once, on the first read while primaryBackstageButton is null. Its
        /// visibility, the Holder071 flag, caption, alignment and click handler are all set from
        /// NumberCodes and StringTable entries before it is returned.
        /// </summary>
        public BackstageViewButtonItem PrimaryBackstageButton
        {
            get
            {
                try
                {
                    // The cast to object makes this a plain reference comparison, so any ==
                    // operator overloaded on the button type is bypassed.
                    if ((object)primaryBackstageButton == null)
                    {
                        primaryBackstageButton = BackstageButtonFactory.Call();
                        // Each NumberCodes value becomes a flag by comparing it with zero, so any
                        // nonzero code means true.
                        VisibleSetter.Invoke(primaryBackstageButton, NumberCodes.Get(1056) != 0);
                        Holder071.Invoke(primaryBackstageButton, NumberCodes.Get(1060) != 0);
                        // The caption comes from TreeHolder applied to ApplicationDirectory and a
                        // StringTable entry, so it depends on ApplicationDirectory's value when
                        // the button is first built.
                        CaptionSetter.Invoke(primaryBackstageButton, TreeHolder.Invoke(ApplicationDirectory, StringTable.Get(3588)));
                        ServiceHolder06.Invoke(primaryBackstageButton, (ItemHorizontalAlignment)NumberCodes.Get(1064));
                        // The handler is bound inside the null check, so it is attached once per
                        // button instance; later reads of the property add no further
                        // subscriptions.
                        ItemClickBinder.Invoke(primaryBackstageButton, new BackstageViewItemEventHandler(OnPrimaryBackstageButtonClick));
                    }

                    return primaryBackstageButton;
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this);
                    // A bare throw rethrows with the original stack trace, so callers see where
                    // the failure happened after it has been reported.
                    throw;
                }
            }
        }

        /// <summary>
        /// This follows the same lazy pattern as PrimaryBackstageButton, with its own field and
        /// codes. The caption is looked up from the object returned by LocalizerSource, using a
        /// NumberCodes value cast to BarString.
        /// </summary>
        public BackstageViewButtonItem SecondaryBackstageButton
        {
            get
            {
                try
                {
                    if ((object)secondaryBackstageButton == null)
                    {
                        secondaryBackstageButton = BackstageButtonFactory.Call();
                        VisibleSetter.Invoke(secondaryBackstageButton, NumberCodes.Get(1068) != 0);
                        Holder071.Invoke(secondaryBackstageButton, NumberCodes.Get(1072) != 0);
                        CaptionSetter.Invoke(secondaryBackstageButton, StateHolder92.Invoke(LocalizerSource.Call(), (BarString)NumberCodes.Get(1076)));
                        ServiceHolder06.Invoke(secondaryBackstageButton, (ItemHorizontalAlignment)NumberCodes.Get(1080));
                        ItemClickBinder.Invoke(secondaryBackstageButton, new BackstageViewItemEventHandler(OnSecondaryBackstageButtonClick));
                    }

                    return secondaryBackstageButton;
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this);
                    throw;
                }
            }
        }

        /// <summary>
        /// Only a getter is declared, so isTrialMode can change only from code inside
        /// DockingApplication.
        /// </summary>
        public bool IsTrialMode
        {
            get
            {
                try
                {
                    return isTrialMode;
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this);
                    throw;
                }
            }
        }

        public bool IsOfflineMode
        {
            get
            {
                try
                {
                    // While splashEnabled is true, the stored isOfflineMode is ignored and the
                    // result comes from a fixed NumberCodes entry. The stored value is returned
                    // only once splashEnabled is false.
                    if (!splashEnabled)
                    {
                        return isOfflineMode;
                    }

                    return NumberCodes.Get(1084) != 0;
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this);
                    throw;
                }
            }
            // Every set stores the value and then calls OnOfflineModeChanged, with no check that
            // the value differs. While splashEnabled is true, the getter still returns the
            // NumberCodes result, not what was stored here.
            protected set
            {
                try
                {
                    isOfflineMode = value;
                    OnOfflineModeChanged();
                }
                catch (Exception ex)
                {
                    // ReportWithValue also receives the value being assigned, so the report
                    // carries the input that failed.
                    ErrorReporter.ReportWithValue(ex, this, value);
                    throw;
                }
            }
        }

        /// <summary>
        /// Because this property is static, it reports through ReportStatic without an instance.
        /// The path is rebuilt on each read from ApplicationDirectory, two StringTable entries and
        /// ResourceVersion, so later changes to any of these show up on the next read.
        /// </summary>
        public static string ResourceFilePath
        {
            get
            {
                try
                {
                    return ComponentHolder134.Call(StringTable.Get(3645), TreeHolder.Invoke(ApplicationDirectory, StringTable.Get(3664)), ResourceVersion);
                }
                catch (Exception ex)
                {
                    ErrorReporter.ReportStatic(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// This returns the timer object held in refreshTimer itself, so starting, stopping or
        /// subscribing through it acts on the instance the class uses.
        /// </summary>
        public System.Timers.Timer RefreshTimer
        {
            get
            {
                try
                {
                    return refreshTimer;
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this);
                    throw;
                }
            }
        }

        public bool IsInitialized
        {
            get
            {
                try
                {
                    return isInitialized;
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this);
                    throw;
                }
            }
        }

        /// <summary>
        /// AppIcon, SplashImage and LogoBitmap return the stored objects themselves, so disposing
        /// one through its property affects every other holder of that reference.
        /// </summary>
        public Icon AppIcon
        {
            get
            {
                try
                {
                    return appIcon;
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this);
                    throw;
                }
            }
        }

        public Image SplashImage
        {
            get
            {
                try
                {
                    return splashImage;
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this);
                    throw;
                }
            }
        }

        public Bitmap LogoBitmap
        {
            get
            {
                try
                {
                    return logoBitmap;
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this);
                    throw;
                }
            }
        }

        /// <summary>
        /// Unlike the folder setters, the ThemeName, UserName, ServerAddress and DatabaseName
        /// setters only store the value and trigger nothing else.
        /// </summary>
        public string ThemeName
        {
            get
            {
                try
                {
                    return themeName;
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this);
                    throw;
                }
            }
            set
            {
                try
                {
                    themeName = value;
                }
                catch (Exception ex)
                {
                    ErrorReporter.ReportWithValue(ex, this, value);
                    throw;
                }
            }
        }

        public string UserName
        {
            get
            {
                try
                {
                    return userName;
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this);
                    throw;
                }
            }
            set
            {
                try
                {
                    userName = value;
                }
                catch (Exception ex)
                {
                    ErrorReporter.ReportWithValue(ex, this, value);
                    throw;
                }
            }
        }

        public string ServerAddress
        {
            get
            {
                try
                {
                    return serverAddress;
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this);
                    throw;
                }
            }
            set
            {
                try
                {
                    serverAddress = value;
                }
                catch (Exception ex)
                {
                    ErrorReporter.ReportWithValue(ex, this, value);
                    throw;
                }
            }
        }

        public string DatabaseName
        {
            get
            {
                try
                {
                    return databaseName;
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this);
                    throw;
                }
            }
            set
            {
                try
                {
                    databaseName = value;
                }
                catch (Exception ex)
                {
                    ErrorReporter.ReportWithValue(ex, this, value);
                    throw;
                }
            }
        }

        public string ReportFolder
        {
            get
            {
                try
                {
                    return reportFolder;
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this);
                    throw;
                }
            }
            set
            {
                try
                {
                    // UpdatePaths runs after the field is written, so it sees the new folder. If
                    // UpdatePaths throws, the new value stays stored even though the exception
                    // propagates.
                    reportFolder = value;
                    UpdatePaths();
                }
                catch (Exception ex)
                {
                    ErrorReporter.ReportWithValue(ex, this, value);
                    throw;
                }
            }
        }

        public string LogFolder
        {
            get
            {
                try
                {
                    return logFolder;
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this);
                    throw;
                }
            }
            set
            {
                try
                {
                    logFolder = value;
                    UpdatePaths();
                }
                catch (Exception ex)
                {
                    ErrorReporter.ReportWithValue(ex, this, value);
                    throw;
                }
            }
        }

        public string ExportPath
        {
            get
            {
                try
                {
                    return exportPath;
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this);
                    throw;
                }
            }
            set
            {
                try
                {
                    exportPath = value;
                    UpdatePaths();
                }
                catch (Exception ex)
                {
                    ErrorReporter.ReportWithValue(ex, this, value);
                    throw;
                }
            }
        }

        public string RegistrationText
        {
            get
            {
                try
                {
                    // A null Registration yields an empty string; FullCaption then takes the
                    // branch that leaves out its registration part.
                    if (Registration == null)
                    {
                        return string.Empty;
                    }

                    // InstanceHolder129 receives four arguments: StringTable entry 3719, the name
                    // or an empty string, and the organization combined by InstanceHolder038 with
                    // entry 3738 only when a name exists. The fourth is the email combined with
                    // entry 3738 when HasEmail is true, otherwise empty. For example, with no name
                    // and no email, only the organization goes in unprefixed. FullCaption passes
                    // the same entry 3719 as its first argument.
                    return InstanceHolder129.Call(StringTable.Get(3719), (Registration.HasName ? Registration.Name : string.Empty), InstanceHolder038.Call((Registration.HasName ? StringTable.Get(3738) : string.Empty), Registration.Organization), (Registration.HasEmail ? InstanceHolder038.Call(StringTable.Get(3738), Registration.Email) : string.Empty));
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this);
                    throw;
                }
            }
        }

        public string VersionText
        {
            get
            {
                // version is declared before the try so the catch can report whatever was read, or
                // the default if the lookup itself failed.
                Version version = default;
                try
                {
                    version = InstanceHolder146.Invoke(InstanceHolder0412.Invoke(AssemblyAccessor.Call()));
                    // Three separate values are taken from version through SingletonHolder26,
                    // InstanceHolder29 and StateHolder102 and passed as individual arguments.
                    return InstanceHolder129.Call(StringTable.Get(3743), SingletonHolder26.Invoke(version), InstanceHolder29.Invoke(version), StateHolder102.Invoke(version));
                }
                catch (Exception ex)
                {
                    ErrorReporter.ReportWithValue(ex, this, version);
                    throw;
                }
            }
        }

        public string ShortCaption
        {
            get
            {
                try
                {
                    // ShortCaption and FullCaption build the folder and export parts the same way.
                    // They differ in the StringTable entry passed first and in FullCaption's extra
                    // registration part.
                    string k = StringTable.Get(3766);
                    string l = ReportFolder;
                    string q;
                    // When EmptyHolder73 returns true for ExportPath, the export part is an empty
                    // string; otherwise it is InstanceHolder038 applied to entry 3779 and the
                    // path.
                    if (EmptyHolder73.Call(ExportPath))
                    {
                        q = string.Empty;
                    }
                    else
                    {
                        q = InstanceHolder038.Call(StringTable.Get(3779), ExportPath);
                    }

                    return ComponentHolder134.Call(k, l, q);
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this);
                    throw;
                }
            }
        }

        public string FullCaption
        {
            get
            {
                try
                {
                    string k = StringTable.Get(3719);
                    string l = ReportFolder;
                    string q;
                    if (EmptyHolder73.Call(ExportPath))
                    {
                        q = string.Empty;
                    }
                    else
                    {
                        q = InstanceHolder038.Call(StringTable.Get(3779), ExportPath);
                    }

                    string r;
                    // RegistrationText is evaluated twice here, once for the check and once for
                    // the value, so its string is built twice per read.
                    if (!EmptyHolder73.Call(RegistrationText))
                    {
                        r = Holder080.Call(StringTable.Get(3782), RegistrationText);
                    }
                    else
                    {
                        r = string.Empty;
                    }

                    return InstanceHolder129.Call(k, l, q, r);
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this);
                    throw;
                }
            }
        }

        /// <summary>
        /// Steps run in order and stop at the first exception, which is reported and rethrown.
        /// TraceFlusher.Close runs last, so a failure in either earlier step skips it.
        /// </summary>
        protected override void OnShutdown()
        {
            try
            {
                // The flag passed to EmptyHolder85 comes from a NumberCodes entry compared with
                // zero, and ApplicationDisposer then receives this instance.
                EmptyHolder85.Call(NumberCodes.Get(1400) != 0);
                ApplicationDisposer.Call(this);
                TraceFlusher.Close();
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this);
                throw;
            }
        }

        /// <summary>
        /// This handles look-and-feel progress events and acts only when the progress value is
        /// zero. For three specific skin names it sets mask colors from AccentColor; for the skin
        /// recorded in lookAndFeelName it may reset the look and feel.
        /// </summary>
        private void OnLookAndFeelProgress(object e, LookAndFeelProgressEventArgs k)
        {
            // Locals are declared before the try so the catch can pass their current values to
            // ReportWithLocals.
            UserLookAndFeel l = default;
            int m = default;
            Color n = default;
            System.Nullable<Color> o = default;
            try
            {
                l = LookAndFeelCast.Convert(e);
                // lookAndFeelName takes the sender's skin name only while EmptyHolder73 returns
                // true for it. After that, the stored name stays fixed, and later events are
                // compared against it.
                if (EmptyHolder73.Call(lookAndFeelName))
                {
                    DockingApplication r = this;
                    string s = SkinNameGetter.Invoke(l);
                    r.lookAndFeelName = s;
                }

                m = ProgressReader.Invoke(k);
                // Any progress value other than zero leaves everything unchanged.
                if (m == 0)
                {
                    // The sender's skin name is compared with three StringTable entries. A match
                    // on any of them takes the accent-color branch; any other name takes the reset
                    // branch.
                    if (SkinNameComparer.Call(SkinNameGetter.Invoke(l), StringTable.Get(1)) || (SkinNameComparer.Call(SkinNameGetter.Invoke(l), StringTable.Get(3795)) || SkinNameComparer.Call(SkinNameGetter.Invoke(l), StringTable.Get(3818))))
                    {
                        o = AccentColor;
                        // When NullableColorCheck returns false for AccentColor, n stays
                        // Color.Empty, and that is the color handed to SkinMaskColorsSetter below.
                        if (!NullableColorCheck.Call(ref o))
                        {
                            n = Color.Empty;
                        }
                        else
                        {
                            // o is reloaded from AccentColor before it is passed by ref to ColorValueGetter,
                            // so ColorValueGetter starts from the current property value whatever the check
                            // above did to o.
                            o = AccentColor;
                            n = ColorValueGetter.Call(ref o);
                        }

                        // SkinMaskColorsSetter runs when ColorComparer returns true either for the
                        // InstanceHolder33 color against n or for the Holder107 color against
                        // Color.Empty. Otherwise the method ends without changes.
                        if (ColorComparer.Call(InstanceHolder33.Invoke(l), n) || ColorComparer.Call(Holder107.Invoke(l), Color.Empty))
                        {
                            SkinMaskColorsSetter.Invoke(l, n, Color.Empty);
                            return;
                        }
                    }
                    else
                    {
                        // For any other skin, nothing is done unless NameMatcher matches the
                        // stored lookAndFeelName against the current skin name.
                        if (!NameMatcher.Call(lookAndFeelName, SkinNameGetter.Invoke(l)))
                        {
                            return;
                        }

                        // LookAndFeelReset runs when ColorComparer returns true for at least one
                        // of the two colors against Color.Empty. When both comparisons return
                        // false, the method returns first.
                        if (!ColorComparer.Call(InstanceHolder33.Invoke(l), Color.Empty) && !ColorComparer.Call(Holder107.Invoke(l), Color.Empty))
                        {
                            return;
                        }

                        LookAndFeelReset.Invoke(l);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportWithLocals(ex, this, e, k, l, m, n, o);
                throw;
            }
        }

        /// <summary>
        /// This handler writes NumberCodes values into skin settings: one property reached through
        /// the default look-and-feel, then three values on a single skin element.
        /// </summary>
        private void ApplySkinStyle(object e, EventArgs k)
        {
            try
            {
                EventHolder.Invoke(SkinPropertiesAccessor.Invoke(ComponentHolder115.Call(DefaultLookAndFeelGetter.Call())), StringTable.Get(3880), NumberCodes.Get(1404));
                // The element is looked up once, and the three writes that follow all go through
                // its properties.
                SkinElement s = SkinElementLookup.Call((SkinProductId)NumberCodes.Get(1408), DefaultLookAndFeelGetter.Call(), StringTable.Get(3927));
                Holder049.Invoke(ElementPropertiesAccessor.Invoke(s), NumberCodes.Get(1412));
                ElementValueSetter.Invoke(ElementPropertiesAccessor.Invoke(s), NumberCodes.Get(1416));
                ElementSizeSetter.Invoke(ElementPropertiesAccessor.Invoke(s), NumberCodes.Get(1420));
            }
            catch (Exception ex)
            {
                // ReportHandler also receives the sender and event arguments, so the report shows
                // which event failed.
                ErrorReporter.ReportHandler(ex, this, e, k);
                throw;
            }
        }
    }
}
