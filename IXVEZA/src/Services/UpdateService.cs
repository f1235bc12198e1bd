/*
 * Reads an update manifest as JSON from the configured address and compares its version with the
 * assembly's version. If an update exists, the caller passes the manifest to
 * DownloadInstallerAsync. That method streams the file to disk and hashes it in the same pass. It
 * returns the file's path only when the hash matches the manifest. LaunchInstaller then opens that
 * path. One static HttpClient serves every request.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Json;
using System.Security.Cryptography;
using System.Text.Json;

namespace IXVEZA.Services;

public enum UpdateCheckState
{
    Available,
    UpToDate,
    Disabled,
    Failed
}

public sealed class UpdateManifest
{
    public string Version { get; set; } = "";
    public string DownloadUrl { get; set; } = "";
    public string Sha256 { get; set; } = "";
    public string ReleaseNotes { get; set; } = "";
    public bool Mandatory { get; set; }
}

/// <summary>
/// Manifest and Error default to null, so a result can be built from the state alone.
/// </summary>
public sealed record UpdateCheckResult(
    UpdateCheckState State,
    UpdateManifest? Manifest = null,
    string? Error = null);

/// <summary>
/// Checks the manifest at <see cref="IxvezaBuildInfo.UpdateRepository"/>, downloads the installer
/// it names and checks its SHA-256. With no manifest address the check reports Disabled.
/// </summary>
public sealed class UpdateService
{
    private static readonly HttpClient Http = CreateClient();

    public string CurrentVersion { get; } =
        typeof(UpdateService).Assembly.GetName().Version?.ToString(3) ?? "1.0.0";

    public async Task<UpdateCheckResult> CheckAsync(CancellationToken cancellationToken = default)
    {
        if (string.IsNullOrWhiteSpace(IxvezaBuildInfo.UpdateRepository))
            return new UpdateCheckResult(UpdateCheckState.Disabled);
        try
        {
            var manifest = await Http.GetFromJsonAsync<UpdateManifest>(IxvezaBuildInfo.UpdateRepository, cancellationToken);
            if (manifest is null || !Version.TryParse(manifest.Version, out var latest))
                return new UpdateCheckResult(UpdateCheckState.Failed, null, "Invalid update manifest.");
            // Only a strictly newer version is Available: manifest "1.3.0" against current "1.2.5"
            // is Available, while an equal or older version gives UpToDate. Both results carry the
            // manifest.
            return latest > Version.Parse(CurrentVersion)
                ? new UpdateCheckResult(UpdateCheckState.Available, manifest)
                : new UpdateCheckResult(UpdateCheckState.UpToDate, manifest);
        }
        catch (Exception ex) when (ex is HttpRequestException or JsonException or TaskCanceledException or NotSupportedException)
        {
            return new UpdateCheckResult(UpdateCheckState.Failed, null, ex.Message);
        }
    }

    /// <summary>
    /// Downloads over HTTPS into the temp folder, reporting whole percents, and returns the path.
    /// A file whose SHA-256 differs from the manifest is deleted and the call throws.
    /// </summary>
    public async Task<string> DownloadInstallerAsync(UpdateManifest manifest, IProgress<int>? progress = null,
        CancellationToken cancellationToken = default)
    {
        // A relative or malformed DownloadUrl throws here before any network call.
        var uri = new Uri(manifest.DownloadUrl);
        if (uri.Scheme != Uri.UriSchemeHttps)
            throw new InvalidOperationException("The installer must be downloaded over HTTPS.");

        var folder = Path.Combine(Path.GetTempPath(), "IXVEZA-Update");
        Directory.CreateDirectory(folder);
        // The name comes from the URL's last path segment. A URL ending in "/" gives an empty
        // name, so the default is used. File.Create overwrites an existing file of that name.
        var fileName = Path.GetFileName(uri.LocalPath);
        var path = Path.Combine(folder, string.IsNullOrWhiteSpace(fileName) ? "IXVEZA-Setup.exe" : fileName);

        using var response = await Http.GetAsync(uri, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
        response.EnsureSuccessStatusCode();
        // Without a Content-Length header, total stays 0 and no progress is reported.
        var total = response.Content.Headers.ContentLength ?? 0;
        using var hash = IncrementalHash.CreateHash(HashAlgorithmName.SHA256);
        await using (var source = await response.Content.ReadAsStreamAsync(cancellationToken))
        await using (var target = File.Create(path))
        {
            var buffer = new byte[81920];
            long received = 0;
            int read;
            while ((read = await source.ReadAsync(buffer, cancellationToken)) > 0)
            {
                await target.WriteAsync(buffer.AsMemory(0, read), cancellationToken);
                hash.AppendData(buffer, 0, read);
                received += read;
                // Integer division truncates: 81,920 of 200,000 bytes reports 40, not 41.
                if (total > 0) progress?.Report((int)(received * 100 / total));
            }
        }

        // Uppercase hex is compared case-insensitively with the trimmed manifest value. A blank
        // Sha256 can never match, so the download fails.
        if (!string.Equals(Convert.ToHexString(hash.GetHashAndReset()), manifest.Sha256.Trim(), StringComparison.OrdinalIgnoreCase))
        {
            // The file is removed so a mismatched installer is never left behind.
            File.Delete(path);
            throw new InvalidOperationException("The downloaded installer failed its SHA-256 check.");
        }
        return path;
    }

    public static void LaunchInstaller(string path) =>
        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(path) { UseShellExecute = true });

    private static HttpClient CreateClient()
    {
        var client = new HttpClient { Timeout = TimeSpan.FromMinutes(10) };
        client.DefaultRequestHeaders.UserAgent.ParseAdd("IXVEZA-Basic/1.0.0");
        return client;
    }
}
