using System;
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
