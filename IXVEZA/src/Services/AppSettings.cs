namespace IXVEZA.Services;

/// <summary>
/// The user's settings, stored as JSON by <see cref="SettingsService"/>. A member missing from the
/// file keeps the default below.
/// </summary>
public sealed class AppSettings
{
    public RelayClientSettings Relay { get; set; } = new();
    public string Language { get; set; } = LocalizationService.DetectSystemLanguage();
    public string Theme { get; set; } = "Light";

    public string LocalFileViewMode { get; set; } = "Details";
    public string RemoteFileViewMode { get; set; } = "Details";
    public string LocalFileSortBy { get; set; } = "Name";
    public string RemoteFileSortBy { get; set; } = "Name";
    public bool LocalFileSortDescending { get; set; }
    public bool RemoteFileSortDescending { get; set; }

    public bool AutomaticUpdatesEnabled { get; set; } = true;
    public bool StartWithWindows { get; set; }
    public bool ShowTrayMinimizeNotification { get; set; } = true;
    public bool TrayMinimizeNotificationShown { get; set; }
    public bool ChatNotificationSoundEnabled { get; set; } = true;
    public bool PreferLosslessLan { get; set; } = true;

    public bool PermanentPasswordEnabled { get; set; }
    public string PermanentPasswordSaltBase64 { get; set; } = "";
    public string PermanentPasswordHashBase64 { get; set; } = "";
    /// <summary>
    /// Matches the PasswordAuthService.CreateCredential default.
    /// </summary>
    public int PermanentPasswordIterations { get; set; } = 180_000;

    public bool AllowApprovalRequests { get; set; } = true;
    public bool AllowRemoteFileTransfer { get; set; } = true;
    public bool AllowRemotePrinting { get; set; }
    public bool AllowRemoteCommands { get; set; }

    /// <summary>
    /// Defaults of a new remote session window: "Fit" or "Pixel1To1", and "Auto" for the
    /// display profile, motion transfer, resolution and color mode.
    /// </summary>
    public string DefaultViewMode { get; set; } = "Fit";
    public string DefaultDisplayProfile { get; set; } = "Auto";
    public string DefaultMotionTransferMode { get; set; } = "Auto";
    public string DefaultResolutionMode { get; set; } = "Auto";
    public string DefaultColorMode { get; set; } = "Auto";
}
