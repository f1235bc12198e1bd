/*
 * Translates user-interface text using per-language string tables loaded once from an embedded
 * JSON catalog, with a built-in English table when loading fails. Normalize turns any culture name
 * into a catalog code, and T looks a key up in that language, then in English, then returns the
 * key itself. ApplyToVisualTree walks a WPF logical tree and rewrites unbound text by mapping the
 * shown string back to its key through a reverse index built from every language. Because of that
 * index, a window already showing one language can be switched to another.
 */
using System.Globalization;
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace IXVEZA.Services;

public static class LocalizationService
{
    /// <summary>
    /// Static initializers run in textual order, so the catalog must stay above the two maps below,
    /// whose builders read it.
    /// </summary>
    private static readonly Catalog Data = LoadCatalog();
    private static readonly Dictionary<string, string> Aliases = BuildAliasMap();
    private static readonly Dictionary<string, string> ReverseLookup = BuildReverseLookup();
    private static string _currentLanguage = "en";

    /// <summary>
    /// Codes come from the catalog's language list, while lookups read the string tables, so a
    /// listed code without a table is served in English.
    /// </summary>
    public static IReadOnlyList<string> SupportedLanguages { get; } = Data.Languages.Select(x => x.Code).ToArray();

    public static IReadOnlyList<LanguageOption> LanguageOptions { get; } =
        Data.Languages.Select(x => new LanguageOption(x.Code, x.Name)).ToArray();

    public static string CurrentLanguage => _currentLanguage;

    // https://learn.microsoft.com/globalization/locale/use-culture-names-identifiers
    // https://learn.microsoft.com/globalization/locale/cultures-supported-by-dotnet
    public static string DetectSystemLanguage()
    {
        var uiCulture = Normalize(CultureInfo.CurrentUICulture.Name);
        // Normalize can return a dialect code such as yue, or an alias target, that has no string
        // table, so the result is checked before use.
        return Data.Strings.ContainsKey(uiCulture) ? uiCulture : "en";
    }

    /// <summary>
    /// Resolution order is exact catalog key, alias, fixed dialect prefixes, then the part before
    /// the first dash, retried as key and alias; null, blank and unmatched input yield en. For
    /// example, pt-BR with no pt-BR key or alias passes the prefix rules, then its root pt is
    /// tried, and if that is absent too the result is en.
    /// </summary>
    public static string Normalize(string? language)
    {
        var raw = (language ?? string.Empty).Trim();
        if (raw.Length == 0) return "en";

        var direct = Data.Strings.Keys.FirstOrDefault(x => string.Equals(x, raw, StringComparison.OrdinalIgnoreCase));
        if (direct is not null) return direct;
        if (Aliases.TryGetValue(raw, out var alias)) return alias;

        // Preserve dialect distinctions needed by the existing IXVEZA catalog.
        if (raw.StartsWith("ar-EG", StringComparison.OrdinalIgnoreCase)) return "ar-EG";
        // The zh-HK and zh-MO checks must stay ahead of the general zh rule below, which would
        // otherwise claim them.
        if (raw.StartsWith("zh-HK", StringComparison.OrdinalIgnoreCase) ||
            raw.StartsWith("zh-MO", StringComparison.OrdinalIgnoreCase) ||
            raw.StartsWith("yue", StringComparison.OrdinalIgnoreCase)) return "yue";
        if (raw.StartsWith("pa-Arab", StringComparison.OrdinalIgnoreCase) ||
            raw.StartsWith("pa-PK", StringComparison.OrdinalIgnoreCase) ||
            raw.StartsWith("pnb", StringComparison.OrdinalIgnoreCase)) return "pnb";
        if (raw.StartsWith("zh", StringComparison.OrdinalIgnoreCase)) return "zh";
        if (raw.StartsWith("fil", StringComparison.OrdinalIgnoreCase) ||
            raw.StartsWith("tl", StringComparison.OrdinalIgnoreCase)) return "fil";
        if (raw.StartsWith("pcm", StringComparison.OrdinalIgnoreCase)) return "pcm";

        var dash = raw.IndexOf('-');
        var root = dash > 0 ? raw[..dash] : raw;
        var supportedRoot = Data.Strings.Keys.FirstOrDefault(x => string.Equals(x, root, StringComparison.OrdinalIgnoreCase));
        if (supportedRoot is not null) return supportedRoot;
        if (Aliases.TryGetValue(root, out alias)) return alias;

        return "en";
    }

    public static void SetCurrentLanguage(string language) => _currentLanguage = Normalize(language);

    /// <summary>
    /// A key missing from both tables shows as its own name rather than failing. Placeholders are
    /// filled only when arguments are given, using the current culture rather than the target
    /// language's, so with no arguments a template's braces stay literal.
    /// </summary>
    public static string T(string language, string key, params object[] args)
    {
        var normalized = Normalize(language);
        if (!Data.Strings.TryGetValue(normalized, out var dict)) dict = Data.Strings["en"];
        if (!dict.TryGetValue(key, out var value) && !Data.Strings["en"].TryGetValue(key, out value)) value = key;
        return args.Length == 0 ? value : string.Format(CultureInfo.CurrentCulture, value, args);
    }

    public static string Translate(string key, params object[] args) => T(_currentLanguage, key, args);

    /// <summary>
    /// Recurses through LogicalTreeHelper children, so elements reachable only through control
    /// templates are not visited, and children that are not DependencyObjects are skipped.
    /// </summary>
    public static void ApplyToVisualTree(DependencyObject root, string language)
    {
        var normalized = Normalize(language);
        TranslateElement(root, normalized);
        foreach (var child in LogicalTreeHelper.GetChildren(root))
            if (child is DependencyObject dependency) ApplyToVisualTree(dependency, normalized);
    }

    /// <summary>
    /// Each check is independent because one element can match several, e.g. a
    /// HeaderedContentControl is also a ContentControl and a FrameworkElement. Data-bound
    /// properties are left alone so a binding is not replaced by a fixed string, and only string
    /// values are touched.
    /// </summary>
    private static void TranslateElement(DependencyObject element, string language)
    {
        if (element is TextBlock textBlock && !BindingOperations.IsDataBound(textBlock, TextBlock.TextProperty) && !string.IsNullOrWhiteSpace(textBlock.Text))
            textBlock.Text = TranslateExisting(textBlock.Text, language);
        if (element is ContentControl contentControl && !BindingOperations.IsDataBound(contentControl, ContentControl.ContentProperty) && contentControl.Content is string contentText)
            contentControl.Content = TranslateExisting(contentText, language);
        if (element is HeaderedContentControl headeredControl && !BindingOperations.IsDataBound(headeredControl, HeaderedContentControl.HeaderProperty) && headeredControl.Header is string headerText)
            headeredControl.Header = TranslateExisting(headerText, language);
        if (element is FrameworkElement fe && !BindingOperations.IsDataBound(fe, FrameworkElement.ToolTipProperty) && fe.ToolTip is string tipText)
            fe.ToolTip = TranslateExisting(tipText, language);
    }

    /// <summary>
    /// Keeps the original padding: for "  Files " the two leading spaces and one trailing space are
    /// cut, Files is looked up, and the padding is put back around the target language's value.
    /// Text not in the reverse index comes back unchanged.
    /// </summary>
    private static string TranslateExisting(string current, string language)
    {
        var trimmed = current.Trim();
        var leading = current[..(current.Length - current.TrimStart().Length)];
        var trailing = current[current.TrimEnd().Length..];
        if (!ReverseLookup.TryGetValue(trimmed, out var key)) return current;
        return leading + T(language, key) + trailing;
    }

    /// <summary>
    /// A missing resource, malformed JSON, or a catalog without languages or an en table all yield
    /// a minimal English catalog instead of an exception, so the static fields always initialize.
    /// Dictionaries are rebuilt case-insensitive so code and key lookups ignore case.
    /// </summary>
    private static Catalog LoadCatalog()
    {
        try
        {
            using var stream = typeof(LocalizationService).Assembly.GetManifestResourceStream("IXVEZA.Resources.LocalizationCatalog.json");
            if (stream is null)
                throw new InvalidOperationException("Localization resource not found: IXVEZA.Resources.LocalizationCatalog.json");
            var catalog = JsonSerializer.Deserialize<Catalog>(stream, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
            if (catalog is null || catalog.Languages.Count == 0 || !catalog.Strings.ContainsKey("en"))
                throw new InvalidOperationException("Localization catalog is invalid.");
            catalog.Strings = new Dictionary<string, Dictionary<string, string>>(catalog.Strings, StringComparer.OrdinalIgnoreCase);
            foreach (var key in catalog.Strings.Keys.ToArray())
                catalog.Strings[key] = new Dictionary<string, string>(catalog.Strings[key], StringComparer.OrdinalIgnoreCase);
            return catalog;
        }
        catch
        {
            return new Catalog
            {
                Languages = [new() { Code = "en", Name = "English", Aliases = ["en"] }],
                Strings = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase)
                {
                    ["en"] = new(StringComparer.OrdinalIgnoreCase)
                    {
                        ["Sessions"] = "Sessions",
                        ["Files"] = "Files",
                        ["Settings"] = "Settings",
                        ["Help"] = "Help",
                        ["About"] = "About",
                        ["Ok"] = "OK",
                        ["Close"] = "Close"
                    }
                }
            };
        }
    }

    /// <summary>
    /// Maps each language code to itself and each non-blank alias to its code, ignoring case; when
    /// two languages share an alias, the later one in the list wins.
    /// </summary>
    private static Dictionary<string, string> BuildAliasMap()
    {
        var map = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        foreach (var language in Data.Languages)
        {
            map[language.Code] = language.Code;
            foreach (var alias in language.Aliases)
                if (!string.IsNullOrWhiteSpace(alias)) map[alias] = language.Code;
        }
        return map;
    }

    /// <summary>
    /// Maps every trimmed value in every language back to its key. Values containing {0} or {1} are
    /// skipped because their shown form differs once formatted. TryAdd keeps the first key met for
    /// a value, and matching is case-sensitive, unlike the other lookups.
    /// </summary>
    private static Dictionary<string, string> BuildReverseLookup()
    {
        var reverse = new Dictionary<string, string>(StringComparer.Ordinal);
        foreach (var language in Data.Strings.Values)
        {
            foreach (var pair in language)
            {
                if (pair.Value.Contains("{0}", StringComparison.Ordinal) || pair.Value.Contains("{1}", StringComparison.Ordinal)) continue;
                reverse.TryAdd(pair.Value.Trim(), pair.Key);
            }
        }
        return reverse;
    }

    private sealed class Catalog
    {
        public List<CatalogLanguage> Languages { get; set; } = [];
        public Dictionary<string, Dictionary<string, string>> Strings { get; set; } = new(StringComparer.OrdinalIgnoreCase);
    }

    private sealed class CatalogLanguage
    {
        public string Code { get; set; } = "en";
        public string Name { get; set; } = "English";
        public List<string> Aliases { get; set; } = [];
    }
}
