using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using IXVEZA.Remote;
using IXVEZA.Services;

namespace IXVEZA.Networking;

/// <summary>
/// Records a direct (not relayed) session on the controller side: open, the peer handed its id,
/// and the end with its reason and duration, as JSON lines in diagnostics/direct-telemetry.log.
/// The controlled side confirms the id through <see cref="DirectTelemetryCoreBridge"/>.
/// </summary>
public sealed class DirectTelemetryRecorder
{
    private readonly string _sessionId = Guid.NewGuid().ToString("N");
    private readonly string _localId;
    private readonly string _remoteId;
    private readonly string _route;
    private readonly DateTime _startedUtc = DateTime.UtcNow;
    private int _ended;

    private DirectTelemetryRecorder(string localId, string remoteId, string route)
    {
        _localId = localId;
        _remoteId = remoteId;
        _route = route;
    }

    internal static string LogPath => Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
        "IXVEZA", "diagnostics", "direct-telemetry.log");

    /// <summary>
    /// Null when the endpoint is neither a LAN nor an internet address, so there is no direct
    /// route to record.
    /// </summary>
    public static DirectTelemetryRecorder? TryStart(string localId, string remoteId, string transportRemoteEndPoint)
    {
        var route = ClassifyEndpoint(transportRemoteEndPoint);
        if (route == "unknown") return null;
        var recorder = new DirectTelemetryRecorder(localId, remoteId, route);
        recorder.Write("open", "");
        return recorder;
    }

    /// <summary>
    /// Hands the session id to the peer so both logs name the same session.
    /// </summary>
    public async Task NotifyCoreOpenAndPeerAsync(RemoteSession session)
    {
        try
        {
            await session.SendDirectTelemetrySessionAsync(_sessionId);
            Write("peer-notified", "");
        }
        catch (Exception ex)
        {
            Write("peer-notify-failed", ex.GetType().Name);
        }
    }

    /// <summary>
    /// Only the first call records.
    /// </summary>
    public void End(string reason)
    {
        if (Interlocked.Exchange(ref _ended, 1) == 0)
            Write("end", reason);
    }

    /// <summary>
    /// "lan" for private, loopback, link-local, unique-local and shared (100.64/10) addresses,
    /// "p2p" for public IPv4 and global IPv6 unicast, else "unknown". Accepts "ip:port" and
    /// "[v6]:port"; an IPv4-mapped address counts as IPv4.
    /// </summary>
    public static string ClassifyEndpoint(string endpoint)
    {
        if (!IPEndPoint.TryParse(endpoint ?? "", out var parsed)) return "unknown";
        var ip = parsed.Address.IsIPv4MappedToIPv6 ? parsed.Address.MapToIPv4() : parsed.Address;
        if (IPAddress.IsLoopback(ip)) return "lan";
        if (ip.AddressFamily == AddressFamily.InterNetwork)
        {
            var b = ip.GetAddressBytes();
            var local = b[0] == 10 || (b[0] == 172 && (b[1] & 0xF0) == 16) || (b[0] == 192 && b[1] == 168)
                || (b[0] == 169 && b[1] == 254) || (b[0] == 100 && (b[1] & 0xC0) == 64);
            return local ? "lan" : "p2p";
        }
        if (ip.IsIPv6LinkLocal || ip.IsIPv6UniqueLocal || ip.IsIPv6SiteLocal) return "lan";
        return Ipv6P2pDirectory.IsWanAddress(ip) ? "p2p" : "unknown";
    }

    private void Write(string stage, string detail) => DirectTelemetryCoreBridge.Append(new
    {
        TimeUtc = DateTime.UtcNow,
        Stage = stage,
        SessionId = _sessionId,
        LocalDeviceId = _localId,
        RemoteDeviceId = _remoteId,
        Route = _route,
        Seconds = Math.Round((DateTime.UtcNow - _startedUtc).TotalSeconds, 1),
        Detail = detail
    });
}

/// <summary>
/// The controlled side of direct-route telemetry: records the session id the controller sent.
/// </summary>
public static class DirectTelemetryCoreBridge
{
    public static Task ConfirmAsync(string sessionId, string localDeviceId)
    {
        // The id comes from the peer; only the form the recorder makes is written.
        if (Guid.TryParseExact(sessionId, "N", out _))
            Append(new { TimeUtc = DateTime.UtcNow, Stage = "confirmed", SessionId = sessionId, LocalDeviceId = localDeviceId });
        return Task.CompletedTask;
    }

    internal static void Append(object record) =>
        LogFileService.AppendLine(DirectTelemetryRecorder.LogPath, JsonSerializer.Serialize(record));
}
