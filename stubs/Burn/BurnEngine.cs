// Stand-in for WiX's Burn engine; it is not the engine. It keeps string variables, writes the log,
// and answers Detect, Plan and Apply on its own thread with the bootstrapper application's
// callbacks. Its one package is the tray program's stand-in under payload/, which Apply copies
// into InstallFolder; the product's key and the bundle's registration go into HKLM.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Microsoft.Win32;

namespace Burn
{
    public class BurnEngine : MarshalByRefObject, IBootstrapperEngine
    {
        const int E_NOTFOUND = unchecked((int)0x80070490);
        const int E_MOREDATA = unchecked((int)0x800700EA);
        internal const int E_USEREXIT = unchecked((int)0x80070642);
        internal const string BundleId = "{5D0E6F5B-51C4-4B8D-9E0C-0B5C3E2A6F11}";
        internal const string UpgradeCode = "{0C9B8A55-2E51-4E43-8B1A-7A0D4F3C2E90}";
        internal const string UninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";
        const string PackageId = NsiDefs.PRODUCT_LABEL + "PackageId";
        const string ProductKey = @"SOFTWARE\" + NsiDefs.PRODUCT_LABEL;

        readonly Dictionary<string, string> _variables = new Dictionary<string, string>();
        readonly BlockingCollection<Action> _work = new BlockingCollection<Action>();
        readonly object _logLock = new object();
        LaunchAction _plannedAction;
        int _exitCode;

        public Command Command { get; private set; }
        public IBootstrapperApplication Application { get; set; }

        /// <summary>Reads Burn's command line.</summary>
        public BurnEngine(string[] args)
        {
            LaunchAction action = LaunchAction.Install;
            Display display = Display.Full;
            string log = Path.Combine(Path.GetTempPath(), NsiDefs.PRODUCT_LABEL + "_setup.log");
            for (int i = 0; i < args.Length; i++) {
                string arg = args[i].ToLowerInvariant();
                if (arg == "/uninstall") action = LaunchAction.Uninstall;
                else if (arg == "/repair") action = LaunchAction.Repair;
                else if (arg == "/install") action = LaunchAction.Install;
                else if (arg == "/quiet" || arg == "/silent") display = Display.None;
                else if (arg == "/passive") display = Display.Passive;
                else if (arg == "/log" && i + 1 < args.Length) log = Path.GetFullPath(args[++i]);
                else if (args[i].Contains("=")) {
                    int equals = args[i].IndexOf('=');
                    _variables[args[i].Substring(0, equals)] = args[i].Substring(equals + 1);
                }
            }
            _variables["WixBundleVersion"] = NsiDefs.PRODUCT_VERSION + "." + NsiDefs.VERSION_BUILD;
            _variables["WixBundleLog"] = log;
            if (!_variables.ContainsKey("InstallFolder")) {
                _variables["InstallFolder"] = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), NsiDefs.PRODUCT_LABEL);
            }

            // Command's fields are private, as the native host fills them.
            object command = new Command();
            typeof(Command).GetField("action", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(command, action);
            typeof(Command).GetField("display", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(command, display);
            Command = (Command)command;
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>Runs the queued work until Quit and returns Quit's exit code.</summary>
        public int Run()
        {
            foreach (Action work in _work.GetConsumingEnumerable()) {
                try {
                    work();
                }
                catch (Exception ex) {
                    Log(LogLevel.Error, ex.ToString());
                }
            }
            return _exitCode;
        }

        public void Quit(int dwExitCode)
        {
            _exitCode = dwExitCode;
            _work.CompleteAdding();
        }

        public int GetVariableString(string wzVariable, IntPtr wzValue, ref int pcchValue)
        {
            string value;
            lock (_variables) {
                if (!_variables.TryGetValue(wzVariable, out value)) {
                    return E_NOTFOUND;
                }
            }
            if (wzValue == IntPtr.Zero || pcchValue <= value.Length) {
                pcchValue = value.Length + 1;
                return E_MOREDATA;
            }
            Marshal.Copy(value.ToCharArray(), 0, wzValue, value.Length);
            Marshal.WriteInt16(wzValue, value.Length * 2, 0);
            pcchValue = value.Length;
            return 0;
        }

        public void SetVariableString(string wzVariable, IntPtr wzValue)
        {
            lock (_variables) {
                _variables[wzVariable] = Marshal.PtrToStringUni(wzValue);
            }
        }

        string this[string name]
        {
            get { lock (_variables) { return _variables[name]; } }
        }

        public void Log(LogLevel level, string wzMessage)
        {
            lock (_logLock) {
                File.AppendAllText(this["WixBundleLog"], string.Format("[{0:HH:mm:ss}] {1}: {2}{3}", DateTime.Now, level, wzMessage, Environment.NewLine));
            }
        }

        public void Detect(IntPtr hwndParent)
        {
            _work.Add(() => {
                Application.OnDetectBegin(false, 1);
                using (RegistryKey uninstall = Registry.LocalMachine.OpenSubKey(UninstallKey)) {
                    foreach (string id in uninstall == null ? new string[0] : uninstall.GetSubKeyNames()) {
                        using (RegistryKey bundle = uninstall.OpenSubKey(id)) {
                            if (string.Equals(id, BundleId, StringComparison.OrdinalIgnoreCase) || (bundle.GetValue("BundleUpgradeCode") as string) != UpgradeCode) {
                                continue;
                            }
                            var version = new Version((string)bundle.GetValue("BundleVersion"));
                            int order = version.CompareTo(new Version(this["WixBundleVersion"]));
                            RelatedOperation operation = order == 0 ? RelatedOperation.None : order < 0 ? RelatedOperation.MajorUpgrade : RelatedOperation.Downgrade;
                            Application.OnDetectRelatedBundle(id, RelationType.Upgrade, string.Empty, true, Engine.VersionToLong(version), operation);
                        }
                    }
                }
                Application.OnDetectPackageBegin(PackageId);
                bool present;
                using (RegistryKey machine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
                using (RegistryKey product = machine.OpenSubKey(ProductKey)) {
                    present = product != null;
                }
                Application.OnDetectPackageComplete(PackageId, 0, present ? PackageState.Present : PackageState.Absent);
                Application.OnDetectComplete(0);
            });
        }

        public void Plan(LaunchAction action)
        {
            _work.Add(() => {
                _plannedAction = action;
                // As Burn does, a plan that the application cancels ends with ERROR_INSTALL_USEREXIT.
                Application.OnPlanComplete(Application.OnPlanBegin(1) == Result.Cancel ? E_USEREXIT : 0);
            });
        }

        public void Apply(IntPtr hwndParent)
        {
            _work.Add(() => {
                Application.OnApplyBegin();
                int status = 0;
                try {
                    string[] actions = _plannedAction == LaunchAction.Uninstall
                        ? new[] { "RemoveFiles. Removing files", "RemoveRegistryValues. Removing registry values" }
                        : new[] { "InstallFiles. Copying new files", "WriteRegistryValues. Writing system registry values" };
                    for (int step = 0; step < actions.Length; step++) {
                        Application.OnExecuteMsiMessage(PackageId, InstallMessage.ActionStart, 0, string.Format("Action {0:HH:mm:ss}: {1}", DateTime.Now, actions[step]), 0, new string[0], 0);
                        for (int percent = 1; percent <= 50; percent++) {
                            int overall = step * 50 + percent;
                            Application.OnExecuteProgress(PackageId, overall, overall);
                            Thread.Sleep(40);
                        }
                    }
                    if (_plannedAction == LaunchAction.Uninstall) {
                        Uninstall();
                    }
                    else {
                        Install();
                    }
                }
                catch (Exception ex) {
                    status = ex.HResult;
                    Log(LogLevel.Error, ex.ToString());
                    Application.OnError(ErrorType.WindowsInstaller, PackageId, ex.HResult & 0xFFFF, ex.Message, 0, 0, new string[0], 0);
                }
                Application.OnApplyComplete(status, ApplyRestart.None);
            });
        }

        static readonly string Payload = Path.Combine(Path.GetDirectoryName(typeof(BurnEngine).Assembly.Location), "payload");

        /// <summary>The package payload's files, relative to the payload folder and to InstallFolder.</summary>
        static IEnumerable<string> PayloadFiles()
        {
            return Directory.GetFiles(Payload, "*", SearchOption.AllDirectories).Select(file => file.Substring(Payload.Length + 1));
        }

        void Install()
        {
            string folder = this["InstallFolder"];
            foreach (string file in PayloadFiles()) {
                string target = Path.Combine(folder, file);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(Path.Combine(Payload, file), target, true);
            }
            using (RegistryKey machine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
            using (RegistryKey product = machine.CreateSubKey(ProductKey)) {
                product.SetValue(string.Empty, folder);
                product.SetValue("client_tag", Defs.PRODUCT_CLIENT_TAG);
                // Mono's registry writes to disk later unless flushed, and the application reads it
                // from its own AppDomain.
                product.Flush();
            }
            using (RegistryKey bundle = Registry.LocalMachine.CreateSubKey(UninstallKey + BundleId)) {
                bundle.SetValue("BundleVersion", this["WixBundleVersion"]);
                bundle.SetValue("BundleUpgradeCode", UpgradeCode);
                bundle.Flush();
            }
        }

        void Uninstall()
        {
            string folder = this["InstallFolder"];
            foreach (string file in PayloadFiles()) {
                File.Delete(Path.Combine(folder, file));
            }
            using (RegistryKey machine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32)) {
                machine.DeleteSubKeyTree(ProductKey, false);
            }
            Registry.LocalMachine.DeleteSubKeyTree(UninstallKey + BundleId, false);
        }

        #region Members that the stand-in leaves undone

        public void GetPackageCount(out int pcPackages) { pcPackages = 1; }
        public int GetVariableNumeric(string wzVariable, out long pllValue) { pllValue = 0; return E_NOTFOUND; }
        public int GetVariableVersion(string wzVariable, out long pqwValue) { pqwValue = 0; return E_NOTFOUND; }
        public void SetVariableNumeric(string wzVariable, long llValue) { }
        public void SetVariableVersion(string wzVariable, long qwValue) { }
        public int FormatString(string wzIn, System.Text.StringBuilder wzOut, ref int pcchOut) { return E_NOTFOUND; }
        public int EscapeString(string wzIn, System.Text.StringBuilder wzOut, ref int pcchOut) { return E_NOTFOUND; }
        public void EvaluateCondition(string wzCondition, out bool pf) { pf = false; }
        public void SendEmbeddedError(int dwErrorCode, string wzMessage, int dwUIHint, out int pnResult) { pnResult = 0; }
        public void SendEmbeddedProgress(int dwProgressPercentage, int dwOverallProgressPercentage, out int pnResult) { pnResult = 0; }
        public void CloseSplashScreen() { }
        public int Elevate(IntPtr hwndParent) { return 0; }
        public void SetUpdate(string wzLocalSource, string wzDownloadSource, long qwValue, UpdateHashType hashType, byte[] rgbHash, int cbHash) { }
        public void SetLocalSource(string wzPackageOrContainerId, string wzPayloadId, string wzPath) { }
        public void SetDownloadSource(string wzPackageOrContainerId, string wzPayloadId, string wzUrl, string wzUser, string wzPassword) { }
        public void LaunchApprovedExe(IntPtr hwndParent, string wzApprovedExeForElevationId, string wzArguments, int dwWaitForInputIdleTimeout) { }

        #endregion
    }
}
