using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Microsoft.Win32;
using PackageState = Microsoft.Tools.WindowsInstallerXml.Bootstrapper.PackageState;
using ErrorEventArgs = Microsoft.Tools.WindowsInstallerXml.Bootstrapper.ErrorEventArgs;

namespace Setup.ExternalUI
{
    /// <summary>
    /// Product's setup logic.
    /// </summary>
    internal class ProductSetup
    {
        #region Configuration

        /// <summary>
        /// Html (includes images) dir name
        /// </summary>
        public const string HTML_DIR_NAME = "html";
        /// <summary>
        /// Folder holding the uninstall and maintenance pages.
        /// </summary>
        public const string HTML_UNINST_DIR_NAME = "html_uninst";

        /// <summary>
        /// Img dir name
        /// </summary>
        public const string HTML_IMG_DIR_NAME = "img";

        /// <summary>
        /// Scripts dir name
        /// </summary>
        public const string HTML_SCRIPTS_DIR_NAME = "scripts";

        /// <summary>
        /// Html (includes images) dir path
        /// </summary>
        public const string HTML_DIR_SRC_PATH = @".\${HTML_DIR_NAME}";

        public const string HTML_UNINST_DIR_SRC_PATH = @".\${HTML_UNINST_DIR_NAME}";

        /// <summary>
        /// Html (includes images) dir path
        /// </summary>
        public const string HTML_DIR_DST_PATH = @"$TEMP\${PRODUCT_TITLE}\${HTML_DIR_NAME}";

        /// <summary>
        /// Url prefix
        /// </summary>
        public const string HTML_URL_PREFIX = @"file:///";

        /// <summary>
        /// NSIS defines file name
        /// </summary>
        public const string HTML_NSIS_DEF_FILE_NAME = "nsidefs.js";

        /// <summary>
        /// NSIS defines file path
        /// </summary>
        public const string HTML_NSIS_DEF_SRC_NAME = @"${SHARED_HOME}\calnoren_autodefs\nsidefs_calnoren.js";

        /// <summary>
        /// Actual path to html dir
        /// </summary>
        public string HTML_DIR_OUT_PATH { get { return Path.Combine(WorkingDir, HTML_DIR_NAME); } }

        public string HTML_CALNOREN_WELCOME_PAGE_URL { get { return HTML_URL_PREFIX + HTML_DIR_OUT_PATH + "/CalnorenWelcomePage.html"; } }


        /// <summary>
        /// Actual url to progress calnoren page
        /// </summary>
        public readonly string HTML_CALNOREN_PROGRESS_PAGE_URL = "http://cdn.example/static/inst/slider/index.html";
        /// <summary>
        /// A local copy of the slider page. ProgressForm navigates here, not to the remote field
        /// above.
        /// </summary>
        public string HTML_CALNOREN_PROGRESS_OFFLINE_PAGE_URL { get { return HTML_URL_PREFIX + HTML_DIR_OUT_PATH + "/slider/index.html"; } }

        /// <summary>
        /// Actual url to calnoren finish page
        /// </summary>
        public string HTML_CALNOREN_FINISH_PAGE_URL { get { return HTML_URL_PREFIX + HTML_DIR_OUT_PATH + "/CalnorenFinishPage.html"; } }


        /// <summary>
        /// Resolved beside the executing assembly, like the html folder.
        /// </summary>
        public string HTML_UNINST_DIR_OUT_PATH { get { return Path.Combine(WorkingDir, HTML_UNINST_DIR_NAME); } }
        public string HTML_UN_CLOSE_WB_PAGE_URL { get { return HTML_URL_PREFIX + HTML_UNINST_DIR_OUT_PATH + "/UnCloseBrowsers.html"; } }
        public string HTML_UN_PROGRESS_PAGE_URL { get { return HTML_URL_PREFIX + HTML_UNINST_DIR_OUT_PATH + "/UnUninstallFiles.html"; } }


        /// <summary>
        /// Param in url to lang
        /// </summary>
        public readonly string HTML_URL_LANG_PARAM = "lang";

        /// <summary>
        /// Param in url to TOS url
        /// </summary>
        public readonly string HTML_URL_TOS_URL_PARAM = "tosUrl";

        /// <summary>
        /// Param in url to show TB checkbox
        /// </summary>
        public readonly string HTML_URL_SHOW_TB_PARAM = "showTb";

        /// <summary>
        /// Param in url to close browser option checkbox
        /// </summary>
        public string HTML_URL_CLOSE_WB_OPTION_PARAM { get { return "closeWBOption"; } }
        /// <summary>
        /// MaintenanceForm sends both flags as "1" or "0".
        /// </summary>
        public string HTML_URL_CLOSE_WB_CHECKED_PARAM { get { return "closeWBChecked"; } }

        #endregion

        /// <summary>
        /// UI actions must be performed using this method.
        /// </summary>
        public Action<Action> InUiThread = delegate(Action action)
        {
            // The default runs inline on the caller's thread. ShellForm replaces it with a
            // marshalling delegate.
            action();
        };

        /// <summary>
        /// Initializes a new instance of the ProductSetup class.
        /// </summary>
        /// <param name="bootstrapper">Bootstrapper</param>
        public ProductSetup(BootstrapperApplication bootstrapper)
        {

            // Any failure here is swallowed so setup still starts, possibly without loaded
            // strings.
            try
            {
                ReadInstalledApplicationLanguage();
                LoadLocalizations(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);
            }
            catch { }

            try
            {
                ResourceCulture.SetString("ProductName", Defs.TITLE);
                // DialogTitle holds the [ProductName] token, so ProductName is set just before it.
                ResourceCulture.SetString("DialogTitle", "[ProductName] Setup");
            }
            catch { }

            IsBusy = false;

            // All handlers are attached before Detect so that no detection callback is missed.
            Bootstrapper = bootstrapper;
            Bootstrapper.ApplyComplete += new EventHandler<ApplyCompleteEventArgs>(Bootstrapper_ApplyComplete);
            Bootstrapper.DetectPackageComplete += new EventHandler<DetectPackageCompleteEventArgs>(Bootstrapper_DetectPackageComplete);
            Bootstrapper.PlanComplete += new EventHandler<PlanCompleteEventArgs>(Bootstrapper_PlanComplete);

            bootstrapper.Error += new EventHandler<ErrorEventArgs>(Bootstrapper_Error);
            Bootstrapper.DetectForwardCompatibleBundle += new EventHandler<DetectForwardCompatibleBundleEventArgs>(Bootstrapper_DetectForwardCompatibleBundle);
            Bootstrapper.DetectPriorBundle += new EventHandler<DetectPriorBundleEventArgs>(Bootstrapper_DetectPriorBundle);
            Bootstrapper.DetectRelatedBundle += new EventHandler<DetectRelatedBundleEventArgs>(Bootstrapper_DetectRelatedBundle);
            Bootstrapper.PlanRelatedBundle += new EventHandler<PlanRelatedBundleEventArgs>(Bootstrapper_PlanRelatedBundle);
            Bootstrapper.ResolveSource += new EventHandler<ResolveSourceEventArgs>(Bootstrapper_ResolveSource);
            Bootstrapper.DetectComplete += new EventHandler<DetectCompleteEventArgs>(Bootstrapper_DetectComplete);

            //Start detection
            Bootstrapper.Engine.Detect();
            // There is no timeout: construction finishes only after DetectComplete fires on the
            // engine's thread.
            _detectEvent.WaitOne();

            // A snapshot taken at detection time. ApplyComplete later clears InstallEnabled but
            // does not change the mode.
            IsInstallMode = InstallEnabled;
        }

        /// <summary>
        /// Sets NSIS lang code
        /// </summary>
        /// <param name="nsiLangCode">NSIS lang code</param>
        public void SetNsiLangCode(string nsiLangCode)
        {
            // Switches both the resource culture and the loaded string table to the given code.
            var cultureInfo = ResourceCulture.GetCultureFromNsiLangCode(nsiLangCode);
            ResourceCulture.Current = cultureInfo;
            LoadLocalizations(cultureInfo.TwoLetterISOLanguageName);
        }

        /// <summary>
        /// Gets NSIS language code based on current thread's culture
        /// </summary>
        /// <returns></returns>
        public string GetNsiLangCode()
        {
            // This uses the thread's UI culture, not ResourceCulture.Current.
            return ResourceCulture.GetNsiLangCodeFromCulture(Thread.CurrentThread.CurrentUICulture);
        }

        /// <summary>
        /// Starts installation process. The method returns immediately.
        /// </summary>
        public void InstallExecute()
        {
            // Only installs pass the language to the engine as LANG_CODE.
            Bootstrapper.Engine.StringVariables["LANG_CODE"] = GetNsiLangCode();
            // IsBusy is set before planning, so closing is refused from here on. Apply follows in
            // PlanComplete.
            IsBusy = true;
            Bootstrapper.Engine.Plan(LaunchAction.Install);
        }

        /// <summary>
        /// Starts uninstallation process. The method returns immediately.
        /// </summary>
        public void UninstallExecute()
        {
            IsBusy = true;
            Bootstrapper.Engine.Plan(LaunchAction.Uninstall);
        }

        /// <summary>
        /// Starts repairing process. The method returns immediately.
        /// </summary>
        public void RepairExecute()
        {
            IsBusy = true;
            Bootstrapper.Engine.Plan(LaunchAction.Repair);
        }

        /// <summary>
        /// Setup path to work dir
        /// </summary>
        public string WorkingDir
        {
            // The html and lang folders are resolved relative to this directory.
            get { return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location); }
        }

        /// <summary>
        /// Setup is in setup mode ?
        /// </summary>
        public bool IsInstallMode { get; private set; }

        /// <summary>
        /// Error status.
        /// </summary>
        public string ErrorStatus { get; internal set; }

        /// <summary>
        /// Error details.
        /// </summary>
        public int ErrorCode { get; internal set; }

        /// <summary>
        /// Is install available ?
        /// </summary>
        public bool InstallEnabled { get; set; }

        /// <summary>
        /// Is uninstall available ?
        /// </summary>
        public bool UninstallEnabled { get; set; }

        /// <summary>
        /// Is setup doing something now ?
        /// </summary>
        public bool IsBusy { get; set; }

        /// <summary>
        /// Bootstrapper
        /// </summary>
        public BootstrapperApplication Bootstrapper { get; set; }

        private readonly AutoResetEvent _detectEvent = new AutoResetEvent(false);
        /// <summary>
        /// Each Set releases one waiter and then resets. A second wait blocks until the next
        /// ApplyComplete.
        /// </summary>
        private readonly AutoResetEvent _doneEvent = new AutoResetEvent(false);

        /// <summary>
        /// Wait until all setup actions are completed.
        /// </summary>
        public void WaitUntilDone()
        {
            // Calling this on the UI thread would block it while ProgressForm's completion handler
            // waits on Invoke.
            _doneEvent.WaitOne();
        }

        /// <summary>
        /// Loads localizations for given language
        /// </summary>
        /// <param name="twoLetterISOLanguageName"></param>
        private void LoadLocalizations(string twoLetterISOLanguageName)
        {
            var map = new Dictionary<string, string>
            {
                { "ar", "Arabic.nsi" },
                { "en", "english.nsi" },
                { "fa", "farsi.nsi" },
                { "fr", "french.nsi" },
                { "de", "german.nsi" },
                { "id", "indonesian.nsi" },
                { "ja", "japanese.nsi" },
                { "ko", "korean.nsi" },
                { "pt", "portuguese.nsi" },
                { "ru", "russian.nsi" },
                { "zh", "simpchinese.nsi" },
                { "es", "spanish.nsi" },
                { "tr", "turkish.nsi" },
                { "vi", "vietnamese.nsi" }
            };
            // Unmapped codes load english.nsi but keep the requested code. For example, "it" loads
            // english.nsi under "it".
            var nsiFileName = map.ContainsKey(twoLetterISOLanguageName) ? map[twoLetterISOLanguageName] : "english.nsi";
            // For example: WorkingDir + "\lang\french.nsi".
            ResourceCulture.LoadFromNsiFile(WorkingDir + @"\lang\" + nsiFileName, twoLetterISOLanguageName);
        }

        /// <summary>
        /// Get an existing installation's language
        /// </summary>
        private void ReadInstalledApplicationLanguage()
        {
            try
            {
                const string keyBasePath = @"SOFTWARE\{0}";
                // If the key is missing, OpenSubKey returns null and GetValue throws. The catch
                // below then leaves the culture unchanged.
                using (var key = Registry.CurrentUser.OpenSubKey(string.Format(keyBasePath + @"\Fx", "HotspotShield")))
                {
                    var locale = key.GetValue("Localization", string.Empty).ToString();
                    if (!string.IsNullOrEmpty(locale))
                    {
                        // An unknown locale name throws and is caught below.
                        ResourceCulture.Current = CultureInfo.GetCultureInfo(locale);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Fired when setup plan is set.
        /// </summary>
        private void Bootstrapper_PlanComplete(object sender, PlanCompleteEventArgs e)
        {
            // A negative status is a failed HRESULT, and apply is skipped. IntPtr.Zero gives the
            // engine no parent window.
            if (e.Status >= 0)
            {
                Bootstrapper.Engine.Apply(IntPtr.Zero);
            }
            else
            {
                // The failed plan completes as a failed apply does, so busy is cleared, the error
                // is recorded and WaitUntilDone returns.
                ((IBootstrapperApplication)Bootstrapper).OnApplyComplete(e.Status, ApplyRestart.None);
            }
        }

        void Bootstrapper_DetectComplete(object sender, DetectCompleteEventArgs e)
        {
            // Releases the wait in the constructor.
            _detectEvent.Set();
        }

        /// <summary>
        /// Fired when package detection is completed.
        /// </summary>
        private void Bootstrapper_DetectPackageComplete(object sender, DetectPackageCompleteEventArgs e)
        {
            // Only this package decides the mode. States other than Absent or Present set neither
            // flag, which leads to the maintenance form.
            if (e.PackageId.Equals("HotspotShieldPackageId"))
            {
                if (e.State == PackageState.Absent)
                {
                    //Installation enabled if absent
                    InstallEnabled = true;
                }
                else if (e.State == PackageState.Present)
                {
                    //Uninstall and modify enabled if present
                    UninstallEnabled = true;
                }
            }
        }

        /// <summary>
        /// Fired when product setup is completed.
        /// </summary>
        private void Bootstrapper_ApplyComplete(object sender, ApplyCompleteEventArgs e)
        {
            // Busy is cleared first so the shell can close once apply is done.
            IsBusy = false;
            InstallEnabled = false;
            UninstallEnabled = false;

            ErrorCode = e.Status;

            // The message is built from the raw status code, so a status of 0 yields the system's
            // success text.
            ErrorStatus = new System.ComponentModel.Win32Exception(ErrorCode).Message;

            // Releases WaitUntilDone.
            _doneEvent.Set();
        }

        /// <summary>
        /// Fired when product setup wants to acquire source file.
        /// </summary>
        private void Bootstrapper_ResolveSource(object sender, ResolveSourceEventArgs e)
        {
            // Download is requested only when the local file is missing and a download source
            // exists. Otherwise the default result stands.
            if (!File.Exists(e.LocalSource) && !string.IsNullOrEmpty(e.DownloadSource))
            {
                e.Result = Result.Download;
            }
        }

        /// <summary>
        /// Fired when product setup raise an error.
        /// </summary>
        private void Bootstrapper_Error(object sender, ErrorEventArgs e)
        {
        }

        /// <summary>
        /// Fired when related bundle planned for uninstall.
        /// </summary>
        private void Bootstrapper_PlanRelatedBundle(object sender, PlanRelatedBundleEventArgs e)
        {
        }

        /// <summary>
        /// Fired when related bundle detected.
        /// </summary>
        private void Bootstrapper_DetectRelatedBundle(object sender, DetectRelatedBundleEventArgs e)
        {
            if (e.Operation == RelatedOperation.None && e.Version.ToString() == Bootstrapper.Engine.StringVariables["WixBundleVersion"])
            {
                ErrorStatus = new System.ComponentModel.Win32Exception(1638).Message;
                ErrorCode = -1;
            }
        }

        /// <summary>
        /// Fired when bundle planned for prior version.
        /// </summary>
        private void Bootstrapper_DetectPriorBundle(object sender, DetectPriorBundleEventArgs e)
        {
        }

        /// <summary>
        /// Fired when bundle planned for forward compatibility.
        /// </summary>
        private void Bootstrapper_DetectForwardCompatibleBundle(object sender, DetectForwardCompatibleBundleEventArgs e)
        {
        }
    }
}
