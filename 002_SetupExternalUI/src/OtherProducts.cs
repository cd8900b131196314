/*
 * Decides whether an install must stop because of software already on the machine, checking for
 * the presence of uninstall registry keys in the 32-bit view. The first related product found
 * blocks the install outright, with an error box unless silent. An existing copy of the main
 * product only leads to a Yes/No question, and only when interactive. A true result means stop.
 * False means go on, and that includes the case where any check throws.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using Calnoren.Shared;

namespace Setup.ExternalUI
{
    class OtherProducts
    {
        /// <summary>
        /// In silent mode a related product still blocks, but with no message. An installed main
        /// product is not asked about at all, and the install goes on.
        /// </summary>
        public static bool CheckOtherProductsInstalled(ProductSetup setup, bool isSilent)
        {
            try {
                string installedProdName = GetInstalledProductName();

                if (!string.IsNullOrEmpty(installedProdName)) {
                    if (!isSilent) {
                        // The found name is stored under InstalledProdName before the message key
                        // is localized.
                        ResourceCulture.SetString("InstalledProdName", installedProdName);
                        const string message = "[STR_UNINSTALL_OTHER_CALNOREN]";
                        string title = ResourceCulture.Localize("[DialogTitle]");
                        MessageBoxOptions dir = ResourceCulture.IsRightToLeft() ? MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign : 0;
                        MessageBox.Show(ResourceCulture.Localize(message), title, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, dir);

                    }
                    //stops installation
                    return true;
                }

                if (IsProductInstalled("HotspotShield") && !isSilent) {
                    ResourceCulture.SetString("InstalledProdName", "Hotspot Shield");
                    const string message = "[STR_UPDATE_WARNING]";
                    string title = ResourceCulture.Localize("[DialogTitle]");
                    MessageBoxOptions dir = ResourceCulture.IsRightToLeft() ? MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign : 0;
                    // The default button is No (Button2), so pressing Enter stops the install.
                    // Only an explicit Yes lets it continue.
                    var dlgResult = MessageBox.Show(ResourceCulture.Localize(message), title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, dir);
                    if (dlgResult != DialogResult.Yes) {
                        //stops installation
                        return true;
                    }
                }

            } catch (Exception ex) {
                // Exceptions such as denied registry access are discarded, and the method falls
                // through to false, which lets the install continue.
                ex.ToString();
            }
            return false;
        }


        /// <summary>
        /// Checks the keys in a fixed order and returns the display name of the first one present,
        /// or an empty string when none is present. If two products are installed, only the earlier
        /// one in this order is reported.
        /// </summary>
        private static string GetInstalledProductName()
        {
            if (IsProductInstalled("ExpatShield")) {
                return "Expat Shield";
            }
            if (IsProductInstalled("ELSATRAShield")) {
                return "ELSATRA Shield";
            }
            if (IsProductInstalled("SelvabexWiFiSeguro")) {
                return "Selvabex WiFi Seguro";
            }
            if (IsProductInstalled("RFShield")) {
                return "RF Shield";
            }
            if (IsProductInstalled("SelsarexHotspot")) {
                return "Selsarex Hotspot Privacy";
            }
            if (IsProductInstalled("VerifiedVPN")) {
                return "VerifiedVPN";
            }
            return string.Empty;
        }


        /// <summary>
        /// Only tests whether the key exists and reads no values. For example, "Foo" is looked up
        /// as SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\Foo.
        /// </summary>
        private static bool IsProductInstalled(string product)
        {
            var productKeyPath = string.Format("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{0}", product);
            bool isPresent = false;

            using (RegistryKey localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32)) {
                using (RegistryKey productKey = localKey.OpenSubKey(productKeyPath)) {
                    isPresent = productKey != null;
                }
            }

            // The current user's hive is consulted only when LocalMachine lacks the key.
            if (!isPresent) {
                using (RegistryKey localKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry32)) {
                    using (RegistryKey productKey = localKey.OpenSubKey(productKeyPath)) {
                        isPresent = productKey != null;
                    }
                }
            }
            return isPresent;
        }
    }
}
