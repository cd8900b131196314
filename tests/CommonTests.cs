using System.Globalization;
using System.IO;
using Setup.Common;
using Xunit;

public class CommonTests
{
    [Fact]
    public void NsiFileLoadsAndLocalizeExpandsWithCultureFallback()
    {
        string path = Path.GetTempFileName();
        File.WriteAllLines(path, new[] {
            "LangString\tT_OUTER\t${LANG}\t\"Hello [T_INNER]!\"",
            "LangString\tT_INNER\t${LANG}\t\"[T_NEUTRAL] world\"",
            "; a comment line is ignored",
        });
        CultureInfo saved = ResourceCulture.Current;
        try {
            ResourceCulture.LoadFromNsiFile(path, "fr-FR");
            ResourceCulture.LoadFromNsiFile(path, "de-DE");
            File.WriteAllText(path, "LangString\tT_NEUTRAL\t${LANG}\t\"dear\"\nLangString\tT_EN\t${LANG}\t\"en only\"\n");
            ResourceCulture.LoadFromNsiFile(path, "fr");
            ResourceCulture.LoadFromNsiFile(path, "en");
            ResourceCulture.LoadFromEmbeddedResource("Tests.strings.txt", typeof(CommonTests).Assembly);

            ResourceCulture.Current = CultureInfo.GetCultureInfo("fr-FR");
            Assert.Equal("Hello dear world!", ResourceCulture.Localize("[T_OUTER]"));
            Assert.Equal("en only", ResourceCulture.GetString("T_EN"));
            Assert.Equal("us=value", ResourceCulture.GetString("T_US"));
            Assert.Equal("", ResourceCulture.GetString("T_MISSING"));
            Assert.False(ResourceCulture.IsRightToLeft());

            // de has no neutral entry, so [T_NEUTRAL] expands through en-US (absent) to en.
            ResourceCulture.Current = CultureInfo.GetCultureInfo("de-DE");
            Assert.Equal("Hello dear world!", ResourceCulture.Localize("[T_OUTER]"));

            ResourceCulture.Current = CultureInfo.GetCultureInfo("ar-SA");
            Assert.True(ResourceCulture.IsRightToLeft());
        } finally {
            ResourceCulture.Current = saved;
            File.Delete(path);
        }
    }

    [Fact]
    public void NsiCodesAndCulturesMapBothWays()
    {
        Assert.Equal("fr-FR", ResourceCulture.GetCultureFromNsiLangCode("fre").Name);
        Assert.Equal("en-US", ResourceCulture.GetCultureFromNsiLangCode("xyz").Name);
        Assert.Equal("fre", ResourceCulture.GetNsiLangCodeFromCulture(CultureInfo.GetCultureInfo("fr-CA")));
        Assert.Equal("eng", ResourceCulture.GetNsiLangCodeFromCulture(CultureInfo.GetCultureInfo("it-IT")));
    }

    [Fact]
    public void BuildPropertiesDriveTheDerivedDefs()
    {
        BuildProperties.Instance.Clear();
        Assert.Equal(NsiDefs.VERSION_BUILD, Defs.VERSION_BUILD);
        Assert.Equal(NsiDefs.PRODUCT_CLIENT_TAG, Defs.PRODUCT_CLIENT_TAG);
        Assert.Equal(NsiDefs.PRODUCT_HTTP_PORT.ToString(), Defs.SERV_HTTP_PORT);
        try {
            BuildProperties.Instance.Init(new[] { "/DVERSION_BUILD=42", "PRODUCT_CLIENT_TAG=Tag-2=ignored" });
            Assert.Equal("42", Defs.VERSION_BUILD);
            Assert.Equal("Tag-2", Defs.PRODUCT_CLIENT_TAG);
            Assert.Equal(NsiDefs.PRODUCT_PREFIX + "-" + NsiDefs.PRODUCT_VERSION + "-install-Tag-2.exe", Defs.INSTALLER_FILE);
            Assert.Equal(Defs.INSTALLER_FILE, Defs.SERV_INSTALLER);
        } finally {
            BuildProperties.Instance.Clear();
        }
    }
}
