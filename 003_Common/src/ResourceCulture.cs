using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Text.RegularExpressions;
using System.IO;
using System.Threading;
using System.Reflection;

/// <summary>
/// Static holder of all localized strings, keyed "culture.id" such as "ru-RU.Title" or "ru.Title".
/// Every load and lookup goes through the one shared dictionary, so loads for different cultures
/// accumulate.
/// </summary>
public class ResourceCulture
{
    #region Constants

    /// <summary>
    /// Last-resort culture for lookups and the culture for unknown NSI codes; GetString falls back
    /// to it, then to DefaultNeutralCultureName.
    /// </summary>
    const string DefaultCultureName = "en-US";
    const string DefaultNeutralCultureName = "en";

    // NSI language codes to .NET culture names mapping
    //
    // Language names and codes are written similar to ones used by 
    // MSDN, Microsoft's product documentation, and other references,
    // see "Language Identification in Visual C++" at
    // http://msdn.microsoft.com/en-us/library/x99tb11d.aspx
    //
    static readonly StringDictionary _langCodes = new StringDictionary()
    {
        { "eng", DefaultCultureName }, // en-US - English (United States)
        { "rus", "ru-RU" }, // ru-RU - Russian (Russia) 
        { "fre", "fr-FR" }, // fr-FR - French (France) 
        { "spa", "es-ES" }, // es-ES - Spanish (Spain, International Sort) 
        { "chi", "zh-CN" }, // zh-CN - Chinese (PRC)
        { "per", "fa-IR" }, // fa-IR - Persian (Iran)
        { "ara", "ar-SA" }, // ar-SA - Arabic (Saudi Arabia)
        { "vie", "vi-VN" }, // vi-VN - Vietnamese (Vietnam)
        { "ger", "de-DE" }, // de-DE - German (Germany)
        { "jpn", "ja-JP" }, // ja-JP - Japanese (Japan)
        { "tur", "tr-TR" }, // tr-TR - Turkish (Turkey)
        { "ind", "id-ID" }, // id-ID - Indonesian (Indonesia)
        { "kor", "ko-KR" }, // ko-KR - Korean (Korea)
        { "por", "pt-BR" }  // pt-BR - Portuguese (Brazil)
    };

    #endregion

    #region Fields

    /// <summary>
    /// StringDictionary lowercases keys, so "EN-US.Title" and "en-us.title" are one entry; a later
    /// load of the same key overwrites the earlier value.
    /// </summary>
    private static StringDictionary _text = new StringDictionary();

    #endregion

    #region Methods

    /// <summary>
    /// An unknown or unmapped code yields en-US rather than an error. A null code reaches
    /// StringDictionary.ContainsKey, which throws.
    /// </summary>
    public static CultureInfo GetCultureFromNsiLangCode(string nsiLangCode)
    {
        return CultureInfo.GetCultureInfo(_langCodes.ContainsKey(nsiLangCode) ? _langCodes[nsiLangCode] : DefaultCultureName);
    }

    /// <summary>
    /// Matches on the two-letter language only, so any Portuguese culture maps to "por" and any
    /// Chinese to "chi". The first match in dictionary enumeration order wins, and that order is
    /// not the insertion order.
    /// </summary>
    public static string GetNsiLangCodeFromCulture(CultureInfo culture)
    {
        foreach (System.Collections.DictionaryEntry pair in _langCodes)
        {
            if (CultureInfo.GetCultureInfo(pair.Value.ToString()).TwoLetterISOLanguageName == culture.TwoLetterISOLanguageName)
            {
                return pair.Key.ToString();
            }
        }

        // Reached when no mapped culture shares the language, e.g. Italian.
        return "eng"; // default language code
    }

    /// <summary>
    /// Per-thread setting; setting it on one thread does not change what GetString sees on another.
    /// </summary>
    public static CultureInfo Current
    {
        get
        {
            return Thread.CurrentThread.CurrentUICulture;
        }

        set
        {
            Thread.CurrentThread.CurrentUICulture = value;
        }
    }

    /// <summary>Loads string resources for current UI culture from the specified embedded resource file.</summary>
    public static void LoadFromEmbeddedResource(string resourceName)
    {
        LoadFromEmbeddedResource(resourceName, Assembly.GetExecutingAssembly());
    }

    /// <summary>Loads string resources for current UI culture from the specified embedded resource file.</summary>
    public static void LoadFromEmbeddedResource(string resourceName, Assembly assembly)
    {
        // GetManifestResourceStream returns null for a name not found; StreamReader then throws
        // ArgumentNullException.
        using (Stream stream = assembly.GetManifestResourceStream(resourceName))
        using (StreamReader reader = new StreamReader(stream))
        {
            // Lines without '=' are skipped. Only the first '=' splits, so values may contain '='.
            // Keys must already carry the "culture." prefix, since none is added here.
            while (reader.Peek() >= 0)
            {
                string line = reader.ReadLine();
                int i = line.IndexOf('=');

                if (i != -1)
                {
                    _text[line.Substring(0, i)] = line.Substring(i + 1);
                }
            }
        }
    }

    /// <summary>
    /// Expects tab-separated lines with exactly four fields: the id in field 1 and the quoted text
    /// in field 3. Lines with any other field count are ignored silently.
    /// </summary>
    public static void LoadFromNsiFile(string path, string cultureName)
    {
        foreach (string line in File.ReadAllLines(path))
        {
            string[] fields = line.Split(new char[] { '\t' });

            if (fields.Length == 4)
            {
                // Trim removes every leading and trailing double quote, not just one pair, so a
                // value that ends in an intended quote loses it.
                _text[cultureName + "." + fields[1]] = fields[3].Trim(new char[] { '"' });
            }
        }
    }

    /// <summary>
    /// Replaces each "[id]" with its localized string and localizes that result again, so nested
    /// references expand. A string that refers back to itself recurses until the stack overflows.
    /// An id with no text becomes empty.
    /// </summary>
    public static string Localize(string text)
    {
        // The lazy ".*?" makes "[a] and [b]" two matches rather than one spanning "a] and [b".
        return Regex.Replace(text, @"\[(.*?)\]", m => Localize(GetString(m.Groups[1].Value)));
    }

    /// <summary>
    /// Fallback order: exact UI culture (e.g. "zh-CN"), its neutral language ("zh"), then "en-US",
    /// then "en". An empty value counts as missing, so the next level is tried.
    /// </summary>
    public static string GetString(string id)
    {
        string text;

        // Find string in current UI culture dictionary

        text = GetString(Thread.CurrentThread.CurrentUICulture.Name, id);

        if (!string.IsNullOrEmpty(text))
        {
            return text;
        }

        // Find string in neutral UI culture dictionary, e.g. "zh-CN" and "zh"

        text = GetString(Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName, id);

        if (!string.IsNullOrEmpty(text))
        {
            return text;
        }

        // Find string in "en-US" dictionary (the default one)

        text = GetString(DefaultCultureName, id);

        if (!string.IsNullOrEmpty(text))
        {
            return text;
        }

        // Find string in "en" dictionary (the most basic one)

        text = GetString(DefaultNeutralCultureName, id);

        // Returns "" when no level has the id.
        return text;
    }

    /// <summary>
    /// Returns "" rather than null when the key is absent; a null id only concatenates to
    /// "culture.", so this never fails on null.
    /// </summary>
    public static string GetString(string cultureName, string id)
    {
        string s = "";

        try
        {
            // String IDs are case insensitive

            string stringId = cultureName + "." + id;

            if (_text.ContainsKey(stringId))
            {
                s = _text[stringId];
            }
        }
        catch { /* If the key is not found an empty string is returned */ }

        return s;
    }

    public static void SetString(string id, string text)
    {
        // Stores under the full specific culture name, so the value wins at the first lookup level
        // for that culture only.
        _text[Thread.CurrentThread.CurrentUICulture.Name + "." + id] = text;
    }

    /// <summary>
    /// Reads CultureInfo.CurrentUICulture, which is the same per-thread value as Current.
    /// </summary>
    public static bool IsRightToLeft()
    {
        return CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft;
    }

    #endregion
}
