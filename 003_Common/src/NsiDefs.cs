/// <summary>
/// Defines the fixed product, version, branding, service, port and install-option constants that
/// Defs inherits and partly builds on. Defs hides VERSION_BUILD and PRODUCT_CLIENT_TAG with
/// properties that can be overridden from the command line. Code that reads them through NsiDefs
/// therefore always gets the values written here. Several values are repeated as literals in Defs,
/// so the two classes must be edited together.
/// </summary>
public class NsiDefs
{
    /// <summary>
    /// Joined with dots, major, minor and patch give PRODUCT_VERSION 6.20.10. That string is a
    /// separate literal, not computed from them.
    /// </summary>
    public const string VERSION_MAJOR = "6";
    public const string VERSION_MINOR = "20";
    public const string VERSION_PATCH = "10";
    public const string VERSION_BUILD = "0";
    public const string PRODUCT_VERSION = "6.20.10";
    public const string HYDRA_VERSION_MAJOR = "3";
    public const string HYDRA_VERSION_MINOR = "0";
    public const string HYDRA_VERSION_PATCH = "20";
    public const string HYDRA_VERSION_BUILD = "0";
    public const string VERSION_TAP_MAJOR = "32";
    public const string VERSION_TAP_MINOR = "3";
    public const string VERSION_WPRDRV_MAJOR = "6";
    public const string VERSION_WPRDRV_MINOR = "12";
    public const string COPYRIGHT_YEARS = "2016";
    public const string OPENSSL_VERSION = "0.9.8k";
    public const string CURL_VERSION = "7.19.5-devel-mingw32";
    public const string UBIQX_VERSION = "1.0";
    /// <summary>
    /// Each variant has a label and title pair. PRODUCT_TITLE and PRODUCT_LABEL below repeat the
    /// values of the first pair.
    /// </summary>
    public const string PRODUCT_LABEL_CALNOREN = "HotspotShield";
    public const string PRODUCT_TITLE_CALNOREN = "Hotspot Shield";
    public const string PRODUCT_LABEL_EXPAT = "ExpatShield";
    public const string PRODUCT_TITLE_EXPAT = "Expat Shield";
    public const string PRODUCT_LABEL_ELSATRA = "NewsShield";
    public const string PRODUCT_TITLE_ELSATRA = "News Shield";
    public const string PRODUCT_LABEL_RF = "RFShield";
    public const string PRODUCT_TITLE_RF = "RF Shield";
    public const string PRODUCT_LABEL_SELSAREX = "SecureHotspot";
    public const string PRODUCT_TITLE_SELSAREX = "Secure Hotspot Privacy";
    public const string PRODUCT_LABEL_MS = "VerifiedVPN";
    public const string PRODUCT_TITLE_MS = "VerifiedVPN";
    public const string PRODUCT_LABEL_SELVABEX = "CarrierWiFiSeguro";
    public const string PRODUCT_TITLE_SELVABEX = "Carrier WiFi Seguro";
    public const string PRODUCT_SERVICE = "cmw_srv";
    public const string PRODUCT_TITLE = "Hotspot Shield";
    public const string PRODUCT_LABEL = "HotspotShield";
    public const string PRODUCT_TITLE_SERVICE = "Hotspot Shield";
    public const string PRODUCT_LABEL_SERVICE = "hshld";
    /// <summary>
    /// This is the first part of Defs.INSTALLER_FILE, followed by PRODUCT_VERSION and the client
    /// tag.
    /// </summary>
    public const string PRODUCT_PREFIX = "CALNOREN";
    public const string PRODUCT_COMPANY = "Example Vendor Inc.";
    public const string PRODUCT_TRAY_SERVICE = "CalnorenTrayService";
    public const string PRODUCT_REDIRECT_URL = "http://box.examplevendor.example/land.php";
    public const string PRODUCT_TRAY = "hsscp";
    public const string INSTALL_PRODUCT_ID = "calnoren";
    public const int PRODUCT_SERVICE_CONTROL_SETUP = 128;
    public const int PRODUCT_SERVICE_CONTROL_CLEANUP = 129;
    public const string PRODUCT_FILE_EXT = "hvpn";
    public const string PRODUCT_BASEFILE_EXT = "base";
    public const string PRODUCT_SERVICE_OLD = "openvpnas";
    public const string PRODUCT_DAEMON = "openvpn";
    public const string PRODUCT_TRAY_OLD = "openvpntray";
    public const string UPDATE_TRAY_RESTART_FILE = "openvpntray.upd";
    public const string PRODUCT_HTTP_HOST = "127.0.0.1";
    /// <summary>
    /// Defs exposes these three ports as strings through SERV_HTTP_PORT, SERV_FBW_PORT and
    /// SERV_TRAY_PORT.
    /// </summary>
    public const int PRODUCT_HTTP_PORT = 895;
    public const string PRODUCT_HTTP_BASENAME = "config";
    public const string PRODUCT_FBW_HOST = "127.0.0.1";
    public const int PRODUCT_FBW_PORT = 896;
    public const string PRODUCT_TRAY_HOST = "127.0.0.1";
    public const int PRODUCT_TRAY_PORT = 897;
    public const string PRODUCT_LAUNCH_URL = "";
    public const string PRODUCT_REF_URL = "http://examplevendor.example/";
    public const string PRODUCT_TROUBLE_URL = "http://203.0.113.18/troubleshooting/trouble.php";
    public const int PRODUCT_SHOW_RECONNECT_WHEN_CONNECTED = 0;
    public const string PRODUCT_TAP_NAME = "TAP VPN";
    public const string PRODUCT_TAP_VARIANT_OLD1 = "tapvpn";
    public const string PRODUCT_TAP_VARIANT_OLD2 = "tap0901";
    public const string PRODUCT_TAP_VARIANT = "taphss";
    public const string PRODUCT_TAP_VARIANT_FOR_VISTA = "taphss6";
    public const int PRODUCT_TAP_MAJOR_VER = 16;
    public const int PRODUCT_TAP_MINOR_VER = 4;
    public const string PRODUCT_TAP_RELDATE = "09/09/2009";
    public const int PRODUCT_TAP_CHARACTERISTICS = 137;
    /// <summary>
    /// This is only the default. Defs.PRODUCT_CLIENT_TAG returns a PRODUCT_CLIENT_TAG build
    /// property instead when one was passed to BuildProperties.Init.
    /// </summary>
    public const string PRODUCT_CLIENT_TAG = "ExampleVendor-1";
    /// <summary>
    /// These install and update switches are ints rather than bools, and each is set to 0 or 1
    /// here.
    /// </summary>
    public const int PRODUCT_ZENDALIO_INSTALL = 0;
    public const int PREFIX_ELITE_INSTALL = 0;
    public const int PREFIX_PLAIN_INSTALL = 0;
    public const int PREFIX_NODRV_INSTALL = 0;
    public const int BUNDLE_BROWSER_EXT_INSTALL = 0;
    public const int BUNDLE_FBW_INSTALL = 1;
    public const int ENABLE_WPF_UI = 1;
    public const int ENABLE_HYDRA_HEAP_VERIFICATION = 0;
    public const int UPDATE_FBW_INSTALL = 1;
    public const int UPDATE_AF_BUREAU_INSTALL = 1;
    public const int UPDATE_NETREP_INSTALL = 1;
    public const int UPDATE_TAP_INSTALL = 1;
    public const int UPDATE_HSSWD_INSTALL = 1;
    public const int UPDATE_HSSWPR_INSTALL = 1;
    public const int UPDATE_PRODUCT_SERVICE_INSTALL = 1;
    public const int UPDATE_DAEMON_INSTALL = 1;
    public const int UPDATE_TRAY_INSTALL = 1;
    public const int UPDATE_DLLS_INSTALL = 1;
    public const int UPDATE_HTDOCS_INSTALL = 1;
    public const int UPDATE_LANG_INSTALL = 1;
    public const int UPDATE_TRAY_SERVICE_INSTALL = 1;
    public const int UPDATE_HSSFF_INSTALL = 1;
    public const int UPDATE_HSSIE_INSTALL = 1;
    public const int UPDATE_AF_PROXY_INSTALL = 1;
}
