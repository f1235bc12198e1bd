using IXVEZA.Services;

namespace IXVEZA.Models;

/// <summary>
/// A device heard by LAN discovery, or the target of a connection by ID. LastSeen is local time.
/// </summary>
public sealed class PeerDevice
{
    public string DeviceId { get; set; } = "";
    public string DeviceName { get; set; } = "";
    public string IpAddress { get; set; } = "";
    public int TcpPort { get; set; }
    public string ProductEdition { get; set; } = "";
    public DateTime LastSeen { get; set; }
    public bool IsOnline { get; set; }

    /// <summary>
    /// The online state in the current language; rebuilt by RefreshLocalization.
    /// </summary>
    public string StatusText { get; private set; } = "";

    public void RefreshLocalization() => StatusText = LocalizationService.Translate(IsOnline ? "Online" : "Offline");
}
