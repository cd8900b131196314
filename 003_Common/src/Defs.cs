/*
 * Holds the installer's file names, build-tree source paths, install-time paths, registry keys and
 * watchdog identifiers as constants, and adds a few computed values on top of the inherited
 * NsiDefs constants. Relative paths that start with .\\ are fixed strings, not built from one
 * another. Tokens such as [INSTALLDIR], ${...}, $INSTDIR and %...% stay as literal text, because
 * this class never substitutes them. The static properties at the end read
 * BuildProperties.Instance on every call. BuildProperties.Init must therefore run first, or
 * VERSION_BUILD, PRODUCT_CLIENT_TAG and INSTALLER_FILE fall back to their defaults.
 */
using Setup.Common;

/// <summary>
/// Deriving from NsiDefs lets every NsiDefs constant be read through Defs as well. It also lets two
/// properties below hide NsiDefs members of the same name.
/// </summary>
public class Defs : NsiDefs
{
    /// <summary>
    /// The title and version form one literal and are not composed from PRODUCT_TITLE and
    /// PRODUCT_VERSION. A version change must also edit NETREP_DLL, REPORTING_DLL and their source
    /// paths, which repeat the same number.
    /// </summary>
    public const string TITLE = "Hotspot Shield 6.20.10";
    public const string HOME = ".";
    /// <summary>
    /// Each *_IN_PATH and *_SRC_PATH below spells out its directory literally instead of combining
    /// HOME_BIN, HOME_COMMON or BIN_DIR. Renaming a directory means editing every string that
    /// contains it.
    /// </summary>
    public const string HOME_BIN = ".\\bin";
    public const string HOME_COMMON = ".\\common";
    public const string DRIVER_DIR = "driver";
    public const string BIN_DIR = "bin";
    public const string CONFIG_DIR = "config";
    public const string HSSWPR_DIR = "CalnorenWPR";
    public const string LANG_DIR = "lang";
    public const string LANG_DIR_IN_PATH = ".\\bin\\lang\\calnoren";
    public const string INSTALL_SUB_KEY = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\HotspotShield";
    public const int CALNOREN_HASH_VERSION = 2;
    public const string CURLLIB = "%THIRDPARTYLIBDIR%\\curl-7.19.5-devel-mingw32\\bin";
    public const string TAP_NAME = "${PRODUCT_TAP_NAME}";
    /// <summary>
    /// TAP_VER and TAP_VER_FOR_VISTA equal NsiDefs.PRODUCT_TAP_VARIANT and
    /// PRODUCT_TAP_VARIANT_FOR_VISTA, and each driver file name is its variant plus .sys, e.g.
    /// taphss plus .sys gives taphss.sys.
    /// </summary>
    public const string TAP_VER = "taphss";
    public const string TAP_DRV = "taphss.sys";
    public const string TAP_NAME_FOR_VISTA = "${PRODUCT_TAP_NAME_FOR_VISTA}";
    public const string TAP_VER_FOR_VISTA = "taphss6";
    public const string TAP_DRV_FOR_VISTA = "taphss6.sys";
    /// <summary>
    /// These two are directory prefixes rather than full file paths, and they differ only by the
    /// win7 segment.
    /// </summary>
    public const string TAP_SRC_PATH_PREFIX_FOR_WIN8 = ".\\tapdrv\\tapdrvr6";
    public const string TAP_SRC_PATH_PREFIX_FOR_VISTA = ".\\tapdrv\\win7\\tapdrvr6";
    public const string TAP_INSTALL = "tapinstall";
    public const string TAP_INSTALL_EXE = "tapinstall.exe";
    public const string TAP_INSTALL_EXE_X64_SRC_PATH = ".\\bin\\amd64\\tapinstall.exe";
    public const string TAP_INSTALL_EXE_X86_SRC_PATH = ".\\bin\\i386\\tapinstall.exe";
    public const string CONFIG_FILE = "config.hvpn";
    public const string DEFAULT_SD_MAIN_FILE = "sd-info-main.cfg";
    public const string DEFAULT_SD_DIRECT_FILE = "sd-info-direct.cfg";
    /// <summary>
    /// The placeholders name NsiDefs.PRODUCT_HTTP_BASENAME and PRODUCT_BASEFILE_EXT, whose values
    /// would give config.base, but the string itself is stored unexpanded.
    /// </summary>
    public const string BASE_CONFIG_FILE = "${PRODUCT_HTTP_BASENAME}.${PRODUCT_BASEFILE_EXT}";
    public const string CONFIG_DIR_IN_PATH = ".\\config";
    public const string PROXY_CONFIG_FILE = "proxy.hvpn";
    public const string SDPATCH_EXE = "sdps.exe";
    public const string SDPATCH_EXE_IN_PATH = ".\\sdpkg\\sdps.exe";
    public const string ICON_OFFSET_CONFIG = "icooff.cfg";
    public const string ICON_OFFSET_CONFIG_IN_PATH = ".\\config\\icooff.cfg";
    /// <summary>
    /// SERV_NAME equals NsiDefs.PRODUCT_SERVICE, and SERV_EXE is that name plus .exe.
    /// </summary>
    public const string SERV_NAME = "cmw_srv";
    public const string SERV_EXE = "cmw_srv.exe";
    public const string SERV_EXE_IN_PATH = ".\\bin\\calnoren\\cmw_srv.exe";
    /// <summary>
    /// In every *_OUT_PATH and install directory here, the [INSTALLDIR] token is followed directly
    /// by the next folder with no backslash between them. New entries keep the same form.
    /// </summary>
    public const string SERV_EXE_OUT_PATH = "[INSTALLDIR]bin\\cmw_srv.exe";
    public const string OPENVPN_EXE = "openvpn.exe";
    public const string OPENVPN_EXE_IN_PATH = ".\\bin\\openvpn.exe";
    public const string OPENVPN_EXE_OUT_PATH = "[INSTALLDIR]bin\\openvpn.exe";
    public const string TRAY_EXE = "hsscp.exe";
    public const string TRAY_EXE_IN_PATH = ".\\bin\\calnoren\\hsscp.exe";
    public const string TRAY_EXE_OUT_PATH = "[INSTALLDIR]bin\\hsscp.exe";
    public const string TRAY_SERVICE_EXE = "CalnorenTrayService.exe";
    public const string TRAY_SERVICE_EXE_IN_PATH = ".\\bin\\calnoren\\CalnorenTrayService.exe";
    public const string SERV_CONFIG_DIR = "[INSTALLDIR]config";
    public const string SERV_HTDOCS_DIR = "[INSTALLDIR]htdocs";
    /// <summary>
    /// SERV_CONFIG_EXT matches NsiDefs.PRODUCT_FILE_EXT and the extension of CONFIG_FILE and
    /// PROXY_CONFIG_FILE.
    /// </summary>
    public const string SERV_CONFIG_EXT = "hvpn";
    /// <summary>
    /// Holds the priority as a name string, not a numeric value.
    /// </summary>
    public const string SERV_PRIORITY = "NORMAL_PRIORITY_CLASS";
    public const string SERV_LOG_DIR = "[INSTALLDIR]log";
    /// <summary>
    /// SERV_LOG_PATH and SERV_VERIFY_DIR both sit under SERV_LOG_DIR, e.g. SERV_LOG_DIR plus
    /// \\oas.log.
    /// </summary>
    public const string SERV_LOG_PATH = "[INSTALLDIR]log\\oas.log";
    public const string SERV_VERIFY_DIR = "[INSTALLDIR]log\\verify";
    public const string SERV_LOG_APPEND = "0";
    /// <summary>
    /// If both ends count, the range from 56700 to 56999 holds 300 ports. Like the other SERV_
    /// values, these are kept as strings.
    /// </summary>
    public const string SERV_DPORT_START = "56700";
    public const string SERV_DPORT_END = "56999";
    /// <summary>
    /// Matches NsiDefs.PRODUCT_HTTP_HOST, PRODUCT_FBW_HOST and PRODUCT_TRAY_HOST.
    /// </summary>
    public const string SERV_LOCAL_ADDR = "127.0.0.1";
    public const string SERV_UPDATE_DIR = "[INSTALLDIR]update";
    public const string VISTA_HLP_DLL = "vistahlp.dll";
    public const string VISTA_HLP_DLL_IN_PATH = ".\\common\\vistahlp.dll";
    /// <summary>
    /// ${CONFIG_DIR} names the CONFIG_DIR constant above, but the string is left unexpanded.
    /// </summary>
    public const string ELITE_STORE_FILE_SRC_PATH = "${CONFIG_DIR}\\calnoren_data\\el";
    public const string HYDRA_PLUGIN_DLL = "cmwhydraplugin.dll";
    public const string HYDRA_PLUGIN_DLL_SRC_PATH = ".\\bin\\cmwhydraplugin.dll";
    public const string MSVC_DLLS_HOME = ".\\common\\redist\\v14\\x86";
    /// <summary>
    /// This is a wildcard pattern, MSVC_DLLS_HOME plus *.dll, that matches many files.
    /// CURL_DIR_SRC_PATH uses *.* the same way.
    /// </summary>
    public const string MSVC_DLLS_PATH = ".\\common\\redist\\v14\\x86\\*.dll";
    public const string MSVC_REDIST_REG_PATH = "Software\\Microsoft\\VisualStudio\\14.0\\VC\\Runtimes\\x86";
    public const string CALNOREN_CRASHRPT_LANG_INI = "crashrpt_lang.ini";
    public const string CRASHRPT_LANG_INI_IN_PATH = ".\\common\\crashrpt_lang.ini";
    public const string CALNOREN_CRASHRPT_DLL = "CrashRpt1403.dll";
    public const string CRASHRPT_DLL_IN_PATH = ".\\common\\CrashRpt1403.dll";
    public const string CALNOREN_CRASHSENDER_EXE = "CrashSender1403.exe";
    public const string CRASHSENDER_EXE_IN_PATH = ".\\common\\CrashSender1403.exe";
    public const string CALNOREN_INSTALL_HELPER_EXE = "CalnorenInstaller.exe";
    /// <summary>
    /// The 32-bit and 64-bit helpers come in pairs, where *_IN_PATH and *_SRC_PATH both mean a
    /// source location. CFG_MGR_EXE and CFG_MGR_EXE_PATH repeat the 32-bit name and output path.
    /// </summary>
    public const string CALNOREN_INSTALL_HELPER_EXE64 = "CalnorenInstaller64.exe";
    public const string CALNOREN_INSTALL_HELPER_EXE_IN_PATH = ".\\common\\CalnorenInstaller.exe";
    public const string CALNOREN_INSTALL_HELPER_EXE64_SRC_PATH = ".\\common\\CalnorenInstaller64.exe";
    public const string CALNOREN_INSTALL_HELPER_OUT_DIR = "[INSTALLDIR]bin";
    public const string CALNOREN_INSTALL_HELPER_EXE_OUT_PATH = "[INSTALLDIR]bin\\CalnorenInstaller.exe";
    public const string CALNOREN_INSTALL_HELPER_EXE64_OUT_PATH = "[INSTALLDIR]bin\\CalnorenInstaller64.exe";
    public const string HYDRA_EXE = "hydra.exe";
    public const string HYDRA_EXE_IN_PATH = ".\\common\\hydra.exe";
    public const string HYDRA_EXE_OUT_PATH = "[INSTALLDIR]bin\\hydra.exe";
    public const string AFVPN_DLL = "afvpn.dll";
    public const string AFVPN_DLL_IN_PATH = ".\\common\\afvpn.dll";
    public const string FBW_EXE = "FBW.exe";
    public const string FBW_EXE_IN_PATH = ".\\fbw\\FBW.exe";
    public const string FBWMGR_EXE = "FBWMgr.exe";
    public const string FBWMGR_EXE_IN_PATH = ".\\fbw\\FBWMgr.exe";
    public const string CALNOREN_FBW_BYPASS_INFO_FILE = "fbw-info-direct.cfg";
    public const string CALNOREN_FBW_BYPASS_INFO_FILE_HOME = ".\\config";
    public const string CALNOREN_FBW_BYPASS_INFO_IN_PATH = ".\\config\\fbw-info-direct.cfg";
    public const string CALNOREN_PROXY_PAC_FILE = "proxy.pac";
    public const string CALNOREN_PROXY_PAC_FILE_HOME = ".\\config";
    public const string CALNOREN_PROXY_PAC_FILE_IN_PATH = ".\\config\\proxy.pac";
    public const string AF_BUREAU_DLL = "cfghlp.dll";
    public const string AF_BUREAU_DLL_IN_PATH = ".\\common\\cfghlp.dll";
    public const string AF_BUREAU_CMD64 = "cfghlp_cmd64.exe";
    public const string AF_BUREAU_CMD64_IN_PATH = ".\\common\\cfghlp_cmd64.exe";
    /// <summary>
    /// Each *_DLL_PREFIX is the part of its DLL name before the version, e.g. NetworkRep plus
    /// .6.20.10.dll gives NETREP_DLL.
    /// </summary>
    public const string NETREP_DLL_PREFIX = "NetworkRep";
    public const string NETREP_DLL = "NetworkRep.6.20.10.dll";
    public const string NETREP_DLL_SRC_PATH = ".\\common\\NetworkRep.6.20.10.dll";
    public const string REPORTING_DLL_PREFIX = "CalnorenRep";
    public const string REPORTING_DLL = "CalnorenRep.6.20.10.dll";
    public const string REPORTING_DLL_SRC_PATH = ".\\common\\CalnorenRep.6.20.10.dll";
    public const string CURL_DIR_SRC_PATH = ".\\common\\curl\\*.*";
    public const string LIBPKCS11_HELPER_1_DLL = "libpkcs11-helper-1.dll";
    /// <summary>
    /// This is CURLLIB plus \\libpkcs11-helper-1.dll, written out in full rather than combined.
    /// </summary>
    public const string LIBPKCS11_HELPER_1_DLL_SRC_PATH = "%THIRDPARTYLIBDIR%\\curl-7.19.5-devel-mingw32\\bin\\libpkcs11-helper-1.dll";
    public const string CURL_BIN_HOME = ".\\common";
    public const string CURL_BIN_PATH = ".\\common\\curl";
    public const string AF_PROXY_EXE_HOME = ".\\bin";
    public const string AF_PROXY_EXE = "af_proxy_cmd.exe";
    public const string AF_PROXY_DLL = "af_proxy.dll";
    public const string AF_PROXY_EXE_REP = "af_proxy_cmd_rep.exe";
    public const string AF_PROXY_EXE_SRC_PATH = ".\\bin\\af_proxy_cmd.exe";
    public const string AF_PROXY_EXE_DST_PATH = "[INSTALLDIR]bin\\af_proxy_cmd.exe";
    public const string AF_PROXY_DLL_SRC_PATH = ".\\bin\\af_proxy.dll";
    /// <summary>
    /// Uses the $INSTDIR and ${AF_PROXY_DLL} token style, not the [INSTALLDIR] style of
    /// AF_PROXY_EXE_DST_PATH. Both stay literal here.
    /// </summary>
    public const string AF_PROXY_DLL_PATH = "$INSTDIR\\bin\\${AF_PROXY_DLL}";
    public const string CPAU_DLL = "cpau.dll";
    public const string CPAU_DLL_IN_PATH = ".\\common\\cpau.dll";
    public const string HSSWD_BIN_DIR = "[INSTALLDIR]bin";
    public const string SERV_HSSWD_DIR = "[INSTALLDIR]hsswd";
    public const string HSSWD_EXE = "hsswd.exe";
    public const string HSSWD_BUNDLE_ID = "hsswd";
    public const string HSSWD_SECTION_NAME = "${PRODUCT_TITLE} Monitoring Service";
    public const string HSSWD_SECTION_INDEX = "SecCalnorenWD";
    public const string HSSWD_CONFIG_DIR = "hsswd";
    public const string HSSWD_DEFAULT_CONFIG_DIR = "default";
    public const string HSSWD_DEFAULT_CONFIG_FILE = "default.cfg";
    public const string HSSWD_SAVED_BEFORE_UNINST_FILE = "saved_bu.cfg";
    public const string HSSWD_SAVED_AFTER_INST_FILE = "saved_ai.cfg";
    /// <summary>
    /// The object type codes are distinct strings, not ints, so callers compare them as text.
    /// </summary>
    public const string HSSWD_OBJECTTYPE_DRIVER = "1";
    public const string HSSWD_OBJECTTYPE_SERVICE = "2";
    public const string HSSWD_OBJECTTYPE_PROCESS = "3";
    public const string HSSWD_OBJECTTYPE_FILE = "4";
    public const string HSSWD_STARTTYPE_NONE = "0";
    public const string HSSWD_STARTTYPE_AUTO = "2";
    public const string HSSWD_STARTTYPE_MANUAL = "3";
    /// <summary>
    /// The match flags are distinct powers of two, so they can be combined. For example, hash and
    /// process together give 1 | 4 = 5, and a mask test still separates them.
    /// </summary>
    public const int HSSWD_EXPECTED_MATCH_HASH = 1;
    public const int HSSWD_EXPECTED_MATCH_INSTALL = 2;
    public const int HSSWD_EXPECTED_MATCH_PROCESS = 4;
    /// <summary>
    /// The watchdog item IDs run from 1 to 7 with no repeats, and each component keeps its own
    /// number.
    /// </summary>
    public const int HSSWD_AJAX_ITEMID = 1;
    public const int HSSWD_TAP_ITEMID = 2;
    public const int HSSWD_OPENVPN_ITEMID = 3;
    public const int HSSWD_OPENVPNTRAY_ITEMID = 4;
    public const int HSSWD_OPENVPNTRAY_SRV_ITEMID = 5;
    public const int HSSWD_WPR_SRV_ITEMID = 6;
    public const int HSSWD_WPR_DRV_ITEMID = 7;
    public const string HSSWD_EXE_SRC_PATH = ".\\common\\hsswd.exe";
    public const string LAUNCHER_EXE = "Launcher.exe";
    public const string LAUNCHER_EXE_IN_PATH = ".\\bin\\calnoren\\Launcher.exe";
    public const string WDDLL_DLL = "wddll.dll";
    public const string WDDLL_DLL_IN_PATH = ".\\common\\wddll.dll";
    public const string AF_CERT_16_NAME = "af16.cer";
    public const string AF_CERT_16_SRC_PATH = ".\\signer\\af16.cer";
    public const string AF_CERT_NAME = "af.cer";
    public const string AF_CERT_SRC_PATH = ".\\signer\\af.cer";
    public const string AF_CERT_SHA256_NAME = "af2.cer";
    public const string AF_CERT_SHA256_SRC_PATH = ".\\signer\\af2.cer";
    public const string CFG_MGR_EXE = "CalnorenInstaller.exe";
    public const string CFG_MGR_EXE_PATH = "[INSTALLDIR]bin\\CalnorenInstaller.exe";
    public const string CFG_STARTUP_FILE_NAME = "startup.cfg";
    public const string CFG_STARTUP_ROOT_NODE = "config";
    public const string ICON_DIR = ".\\config";
    public const string UNINSTALL_FILE = "Uninstall.exe";
    public const string ICON_FILE = "calnoren.ico";
    public const string ICON_FILE_UNINSTALL = "unhss.ico";
    public const string LICENSE_DIR = ".\\config\\calnoren";
    /// <summary>
    /// ${INSTALL_PRODUCT_ID} and ${UNINSTALL_FILE} name NsiDefs.INSTALL_PRODUCT_ID and the
    /// UNINSTALL_FILE constant above, and the string stays unexpanded.
    /// </summary>
    public const string UNINSTALL_SRC_FILE = "${CALNOREN_INSTALL_HELPER_HOME}\\${INSTALL_PRODUCT_ID}\\${UNINSTALL_FILE}";
    public const string CALNOREN_DEFAULT_HOME_VALUE = "http://search.vpnclient.example/g/?c=h";
    public const string CALNOREN_DEFAULT_KEY_SEARCH_VALUE = "http://search.vpnclient.example/g/results.php?c=s&q=";
    public const string LICENSE_FILE_CLICK_THROUGH = "click-through.rtf";
    public const string LICENSE_FILE = "license.txt";
    public const string LICENSE_PATH = ".\\config\\calnoren\\license.txt";
    public const string ICON_PATH = ".\\config\\calnoren.ico";
    /// <summary>
    /// Each *_KEY below is a value name under TCP_RWIN_PARAMS_REG_KEY and is paired with the
    /// *_VALUE constant that follows it.
    /// </summary>
    public const string TCP_RWIN_PARAMS_REG_KEY = "SYSTEM\\CurrentControlSet\\Services\\Tcpip\\Parameters";
    public const string TCP_RWIN_GLOBAL_MAX_WINDOW_SIZE_KEY = "GlobalMaxTcpWindowSize";
    public const int TCP_RWIN_GLOBAL_MAX_WINDOW_SIZE_VALUE = 256960;
    public const string TCP_RWIN_WINDOW_SIZE_KEY = "TcpWindowSize";
    public const int TCP_RWIN_WINDOW_SIZE_VALUE = 256960;
    public const string TCP_RWIN_1323_OPTIONS_KEY = "Tcp1323Opts";
    public const int TCP_RWIN_1323_OPTIONS_VALUE = 1;
    public const string HSSWPR_HOME = ".\\CalnorenWPR";
    public const string HSSWPR_INSTALLER_WPR_CONFIG = "wpr.conf";
    public const string HSSWPR_INSTALLER_WPR_CONFIG_IN_PATH = ".\\CalnorenWPR\\calnoren\\wpr.conf";
    public const string SHARED_HOME = "..\\..\\shared";
    /// <summary>
    /// Its value starts with SHARED_HOME followed by one more folder.
    /// </summary>
    public const string AH = "..\\..\\shared\\htdocs_calnoren_win_4";
    /// <summary>
    /// The rule files come as name, home and path constants, where each path is home plus \\ plus
    /// name.
    /// </summary>
    public const string AUTOMODE_UNBLOCK_RULES_FILE = "unblock-rules.cfg";
    public const string AUTOMODE_UNBLOCK_RULES_FILE_HOME = ".\\config";
    public const string AUTOMODE_UNBLOCK_RULES_FILE_IN_PATH = ".\\config\\unblock-rules.cfg";
    public const string USER_NETWORK_SETTINGS_RULES_FILE = "unr.cfg";
    public const string USER_NETWORK_SETTINGS_RULES_FILE_HOME = ".\\config";
    public const string USER_NETWORK_SETTINGS_RULES_FILE_SRC_PATH = ".\\config\\unr.cfg";
    public const string USER_NETWORK_SETTINGS_DEFAULT_RULES_FILE = "dnr.cfg";
    public const string USER_NETWORK_SETTINGS_DEFAULT_RULES_FILE_IN_PATH = ".\\config\\dnr.cfg";

    /// <summary>
    /// Forwards to INSTALLER_FILE, so it picks up the same PRODUCT_CLIENT_TAG override.
    /// </summary>
    public static string SERV_INSTALLER
    {
        get { return INSTALLER_FILE; }
    }

    /// <summary>
    /// These port properties turn the NsiDefs ints into strings on each call, e.g.
    /// PRODUCT_HTTP_PORT 895 becomes "895".
    /// </summary>
    public static string SERV_HTTP_PORT
    {
        get { return PRODUCT_HTTP_PORT.ToString(); }
    }

    public static string SERV_FBW_PORT
    {
        get { return PRODUCT_FBW_PORT.ToString(); }
    }

    public static string SERV_TRAY_PORT
    {
        get { return PRODUCT_TRAY_PORT.ToString(); }
    }

    /// <summary>
    /// The new keyword hides the NsiDefs const, so NsiDefs.VERSION_BUILD stays "0" while
    /// Defs.VERSION_BUILD reads the build property. With /DVERSION_BUILD=42 it returns "42". A bare
    /// VERSION_BUILD argument with no '=' stores an empty value, so it returns "" rather than "0".
    /// </summary>
    public static new string VERSION_BUILD
    {
        get
        {
            // StringDictionary keys are case-insensitive, so an argument written as version_build
            // also matches this lookup.
            BuildProperties properties = BuildProperties.Instance;
            return properties.ContainsKey("VERSION_BUILD") ? properties["VERSION_BUILD"] : "0";
        }
    }

    /// <summary>
    /// The fallback names NsiDefs explicitly because an unqualified PRODUCT_CLIENT_TAG inside Defs
    /// resolves to this property and would call itself.
    /// </summary>
    public static new string PRODUCT_CLIENT_TAG
    {
        get
        {
            BuildProperties properties = BuildProperties.Instance;
            return properties.ContainsKey("PRODUCT_CLIENT_TAG") ? properties["PRODUCT_CLIENT_TAG"] : NsiDefs.PRODUCT_CLIENT_TAG;
        }
    }

    /// <summary>
    /// Inside Defs, PRODUCT_CLIENT_TAG binds to the overriding property, so
    /// /DPRODUCT_CLIENT_TAG=Beta turns the tail into -install-Beta.exe. PRODUCT_PREFIX and
    /// PRODUCT_VERSION are fixed constants.
    /// </summary>
    public static string INSTALLER_FILE
    {
        // Example: "CALNOREN-6.20.10-install-ExampleVendor-1.exe" with the default tag.
        get { return string.Format("{0}-{1}-install-{2}.exe", PRODUCT_PREFIX, PRODUCT_VERSION, PRODUCT_CLIENT_TAG); }
    }
}
