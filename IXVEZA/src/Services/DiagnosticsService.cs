using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json;

namespace IXVEZA.Services;

/// <summary>
/// The route and relay in use when a diagnostic package is made.
/// </summary>
public sealed record DiagnosticContext(
    string ActiveTransportKind,
    string ActiveRelayHost,
    string ActiveRelayProtocol,
    string SelectedRelayRegion);

/// <summary>
/// Application event and error logs under %LocalAppData%\IXVEZA\diagnostics, and the diagnostic
/// package: a zip of a summary, the relay settings and the logs. The package takes only the files
/// listed here, so the device key, the certificate and the password hash never go into it.
/// </summary>
public static class DiagnosticsService
{
    private static int _initialized;

    private static string AppFolder => Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "IXVEZA");

    private static string DiagnosticsFolder => Path.Combine(AppFolder, "diagnostics");

    /// <summary>
    /// Logs exceptions that nothing else catches. Runs once per process.
    /// </summary>
    public static void Initialize()
    {
        if (Interlocked.Exchange(ref _initialized, 1) == 1) return;
        Directory.CreateDirectory(DiagnosticsFolder);
        AppDomain.CurrentDomain.UnhandledException += (_, args) =>
        {
            if (args.ExceptionObject is Exception ex) LogException("AppDomain.UnhandledException", ex);
        };
        TaskScheduler.UnobservedTaskException += (_, args) =>
            LogException("TaskScheduler.UnobservedTaskException", args.Exception, critical: false);
    }

    public static void WriteEvent(string name) =>
        LogFileService.AppendLine(Path.Combine(DiagnosticsFolder, "app-events.log"), $"{DateTimeOffset.Now:O} | {name}");

    /// <summary>
    /// Never throws; LogFileService swallows write errors.
    /// </summary>
    public static void LogException(string source, Exception ex, bool critical = true) =>
        LogFileService.AppendLine(Path.Combine(DiagnosticsFolder, "errors.log"),
            $"{DateTimeOffset.Now:O} | {(critical ? "critical" : "handled")} | {source} | {ex}");

    /// <summary>
    /// Writes the zip next to its final place first and then moves it there. A log that cannot
    /// be read is left out.
    /// </summary>
    public static void CreatePackage(string zipPath, DiagnosticContext context, object? owner)
    {
        var temp = zipPath + ".tmp";
        using (var zip = ZipFile.Open(temp, ZipArchiveMode.Create))
        {
            AddText(zip, "summary.txt", BuildSummary(context));
            AddText(zip, "relay-settings.json",
                JsonSerializer.Serialize(SettingsService.Load().Relay, new JsonSerializerOptions { WriteIndented = true }));
            foreach (var (file, entryName) in CollectLogs())
            {
                try { zip.CreateEntryFromFile(file, entryName); }
                catch (IOException) { }
                catch (UnauthorizedAccessException) { }
            }
        }
        File.Move(temp, zipPath, true);
    }

    private static IEnumerable<(string File, string EntryName)> CollectLogs()
    {
        if (Directory.Exists(DiagnosticsFolder))
            foreach (var file in Directory.GetFiles(DiagnosticsFolder, "*.log*"))
                yield return (file, "diagnostics/" + Path.GetFileName(file));
        if (Directory.Exists(AppFolder))
            foreach (var file in Directory.GetFiles(AppFolder, "discovery.log*"))
                yield return (file, Path.GetFileName(file));
        foreach (var name in new[] { "signaling.last-error.txt", "identity-rebind.last-error.txt", Path.Combine("security", "tls-last-error.txt") })
        {
            var file = Path.Combine(AppFolder, name);
            if (File.Exists(file)) yield return (file, name.Replace('\\', '/'));
        }
    }

    private static string BuildSummary(DiagnosticContext context) => new StringBuilder()
        .AppendLine("IXVEZA diagnostic package")
        .AppendLine($"Created: {DateTimeOffset.Now:O}")
        .AppendLine($"Version: {typeof(DiagnosticsService).Assembly.GetName().Version}")
        .AppendLine($"OS: {RuntimeInformation.OSDescription} ({RuntimeInformation.OSArchitecture})")
        .AppendLine($".NET: {RuntimeInformation.FrameworkDescription}")
        .AppendLine($"Active transport: {context.ActiveTransportKind}")
        .AppendLine($"Active relay host: {context.ActiveRelayHost}")
        .AppendLine($"Active relay protocol: {context.ActiveRelayProtocol}")
        .AppendLine($"Selected relay region: {context.SelectedRelayRegion}")
        .ToString();

    private static void AddText(ZipArchive zip, string entryName, string text)
    {
        using var writer = new StreamWriter(zip.CreateEntry(entryName).Open(), Encoding.UTF8);
        writer.Write(text);
    }
}
