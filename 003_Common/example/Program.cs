using System;
using System.Linq;
using Setup.Common;

/// <summary>
/// Usage: CommonExample.exe [/DNAME=value ...] [file.nsi]. Prints the build values that Defs derives
/// from the /D arguments, then localizes a text with [id] tokens from the NSI file.
/// </summary>
class Program
{
    static void Main(string[] args)
    {
        BuildProperties.Instance.Init(args.Where(a => a.Contains("=")).ToArray());
        Console.WriteLine("VERSION_BUILD={0}", Defs.VERSION_BUILD);
        Console.WriteLine("PRODUCT_CLIENT_TAG={0}", Defs.PRODUCT_CLIENT_TAG);
        Console.WriteLine("INSTALLER_FILE={0}", Defs.INSTALLER_FILE);

        string nsiFile = args.FirstOrDefault(a => !a.Contains("="));
        if (nsiFile != null) {
            ResourceCulture.LoadFromNsiFile(nsiFile, ResourceCulture.Current.Name);
            ResourceCulture.SetString("ProductName", NsiDefs.PRODUCT_TITLE);
            Console.WriteLine(ResourceCulture.Localize("[ProductName]: [STR_BUTTON_INSTALL] / [STR_BUTTON_CANCEL]"));
        }
    }
}
