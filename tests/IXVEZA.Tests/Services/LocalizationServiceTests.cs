/*
 * Tests check the embedded localization catalog against LocalizationService. Both languages must
 * have the same keys and resolve to the catalog text, every literal key in the app source must
 * exist in English, and placeholders, unsupported languages and unknown keys must behave as
 * expected. CatalogStrings reads the embedded JSON's "strings" object as language code to key to
 * text, and the first two tests compare against it.
 */
using System.IO;
using System.Text.Json;
using System.Text.RegularExpressions;
using IXVEZA.Services;
using Xunit;

namespace IXVEZA.Tests.Services;

public sealed class LocalizationServiceTests
{
    /// <summary>
    /// The catalog as the app embeds it.
    /// </summary>
    private static Dictionary<string, Dictionary<string, string>> CatalogStrings()
    {
        // GetManifestResourceStream returns null when the resource name does not match, and
        // Assert.NotNull turns that into a clear failure.
        using var stream = typeof(LocalizationService).Assembly.GetManifestResourceStream("IXVEZA.Resources.LocalizationCatalog.json");
        Assert.NotNull(stream);
        using var document = JsonDocument.Parse(stream);
        return document.RootElement.GetProperty("strings").Deserialize<Dictionary<string, Dictionary<string, string>>>()!;
    }

    [Fact]
    public void EveryCatalogKeyIsFoundInEnglishAndTurkish()
    {
        var strings = CatalogStrings();

        // Order() on both key sets makes the comparison ignore JSON order, so a key present in
        // only one language fails here.
        Assert.Equal(strings["en"].Keys.Order(), strings["tr"].Keys.Order());
        foreach (var language in new[] { "en", "tr" })
            foreach (var (key, text) in strings[language])
                Assert.Equal(text, LocalizationService.T(language, key));
        Assert.Equal(["en", "tr"], LocalizationService.LanguageOptions.Select(x => x.Code).Order());
        Assert.Equal("tr", LocalizationService.Normalize("tr-TR"));
        Assert.Equal("en", LocalizationService.Normalize("de-DE"));
    }

    /// <summary>
    /// Keys written as literals in the app's L("…"), T(…, "…") and Translate("…") calls must all be in the catalog.
    /// </summary>
    [Fact]
    public void EveryKeyTheCodeAsksForIsInTheCatalog()
    {
        var root = new DirectoryInfo(AppContext.BaseDirectory);
        // Walks up from the test output folder to the folder holding IXVEZA.sln; root ends as null
        // if none is found.
        while (root is not null && !File.Exists(Path.Combine(root.FullName, "IXVEZA.sln")))
            root = root.Parent;
        Assert.NotNull(root);
        var english = CatalogStrings()["en"];

        // The pattern captures the quoted word key after an optional simple first argument. For
        // example, T(language, "ScreenN") yields ScreenN, but keys built at runtime are not seen.
        var used = Directory.EnumerateFiles(Path.Combine(root.FullName, "IXVEZA", "src"), "*.cs", SearchOption.AllDirectories)
            .SelectMany(file => Regex.Matches(File.ReadAllText(file), @"\b(?:L|T|Translate)\((?:[\w.]+, *)?""(\w+)""").Select(m => m.Groups[1].Value))
            .Distinct();

        // Comparing with an empty array makes a failure list the missing keys themselves.
        Assert.Equal(Array.Empty<string>(), used.Where(key => !english.ContainsKey(key)).ToArray());
    }

    [Fact]
    public void PlaceholdersAreFilledAndMissingKeysFallBack()
    {
        Assert.Equal("PC (123 456 789) wants to connect to this computer.",
            LocalizationService.T("en", "ConnectionRequestBody", "PC", "123 456 789"));
        Assert.Equal("Ekran 2", LocalizationService.T("tr", "ScreenN", 2));
        Assert.Contains("192.168.1.25", LocalizationService.T("tr", "InvalidIp"));
        Assert.StartsWith("IXVEZA - ", LocalizationService.T("en", "ConnectionRequestTitle"));
        // An unsupported language code still yields text, and an unknown key comes back unchanged
        // as the key.
        Assert.Equal("OK", LocalizationService.T("de", "Ok"));
        Assert.Equal("NoSuchKey", LocalizationService.T("tr", "NoSuchKey"));
        Assert.Equal("File received: C:\\a.txt", LocalizationService.Translate("FileReceived", "C:\\a.txt"));
    }
}
