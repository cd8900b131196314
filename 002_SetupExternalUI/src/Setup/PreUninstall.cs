/*
 * Runs the product's own executable as a step before uninstalling and reports whether
 * uninstallation may proceed. It reads the install folder and client_tag from the product's key in
 * the 32-bit LocalMachine view. When both values are non-empty and the executable exists, it
 * starts the executable with uninstall arguments and waits for it to exit. An exit code of 10 or
 * more means cancel, and any failure is logged and treated as permission to go on.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Microsoft.Win32;

namespace Setup
{
    class PreUninstall
    {
        private class ClientTag
        {
            public string Prefix;
            public string Channel;
            public string Bundle;
        }

        /// <summary>
        /// Splits on '-' and keeps at most three parts. For example, "a-b-c-d" gives a, b and c,
        /// and an empty string gives three empty fields.
        /// </summary>
        private static ClientTag SplitClientTag(string clientTag)
        {
            var parts = clientTag.Split(new char[] { '-' });
            return new ClientTag() {
                Prefix  = parts.Length > 0 ? parts[0] : string.Empty,
                Channel = parts.Length > 1 ? parts[1] : string.Empty,
                Bundle  = parts.Length > 2 ? parts[2] : string.Empty
            };
        }

        public static bool ShowPreUninstall(Engine engine)
        {
            try {
                string clientTag = string.Empty;
                string installPath = string.Empty;
 
                using (RegistryKey localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32)) {
                    using (RegistryKey key = localKey.OpenSubKey("SOFTWARE\\HotspotShield")) {
                        // The fallback arguments turn missing values into empty strings. A missing
                        // key leaves key null, the call throws, and the catch still returns true.
                        installPath = key.GetValue(string.Empty, string.Empty).ToString();
                        clientTag = key.GetValue("client_tag", string.Empty).ToString();
                    }
                }

                ClientTag tag = SplitClientTag(clientTag);
                // Both values must be non-empty. Otherwise nothing is started, and the method
                // returns true.
                if (!string.IsNullOrEmpty(clientTag) && !string.IsNullOrEmpty(installPath)) {
                    string pathToTray = Path.Combine(installPath, "bin", "hsscp.exe");
                    engine.Log(LogLevel.Verbose, "trayPath=" + pathToTray);
                    if (File.Exists(pathToTray)) {
                        // The install path is quoted so that folders containing spaces arrive as
                        // one argument, for example -uninst -instpath "C:\Program Files\App".
                        Process trayProc = Process.Start(pathToTray, String.Format("-uninst -instpath \"{0}\"", installPath));
                        // Blocks the calling thread until the process exits, so the uninstall
                        // decision waits for the user's answer.
                        trayProc.WaitForExit();
                        // For example, exit code 0 lets the uninstall run, while 10 or 11 returns
                        // false.
                        if (trayProc.ExitCode >= 10) {
                            return false; //user taps "cancel"
                        }
                    }
                }
            } catch (Exception ex) {
                engine.Log(LogLevel.Verbose, "Error:" + ex.ToString());
            }
            return true;
        }

    }
}
