/*
 * Decides which IPv6 addresses count as publicly routable, gathers up to eight such local
 * addresses, and validates a directory JSON reply into an Ipv6P2pCandidate. IsWanAddress is shared
 * by address collection and candidate parsing, while IsFingerprint and IsTicket check the
 * candidate's certificate hash and ticket.
 */
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text.Json;

namespace IXVEZA.Networking;

public static class Ipv6P2pDirectory
{
    public const int Port = 50551;

    /// <summary>
    /// Keeps only unscoped, non-IPv4-mapped addresses in 2000::/3, then drops the 2001:00xx,
    /// 2001:0db8, 2002 and 3fff prefixes; e.g. 2001:db8::1 is rejected and 2a00::1 accepted.
    /// </summary>
    public static bool IsWanAddress(IPAddress ip)
    {
        if (ip.AddressFamily != AddressFamily.InterNetworkV6 || ip.ScopeId != 0 ||
            ip.IsIPv4MappedToIPv6) return false;
        var bytes = ip.GetAddressBytes();
        if ((bytes[0] & 0xE0) != 0x20) return false;
        if (bytes[0] == 0x20 && bytes[1] == 0x01 &&
            (bytes[2] == 0x00 || (bytes[2] == 0x0D && bytes[3] == 0xB8))) return false;
        if (bytes[0] == 0x20 && bytes[1] == 0x02) return false;
        if (bytes[0] == 0x3F && bytes[1] == 0xFF) return false;
        return true;
    }

    /// <summary>
    /// Accepts 64 hex digits in either case, and ParseCandidate uppercases accepted values.
    /// </summary>
    public static bool IsFingerprint(string? value) =>
        value is { Length: 64 } && value.All(Uri.IsHexDigit);

    public static bool IsTicket(string? value) =>
        value is { Length: >= 32 and <= 512 } &&
        value.All(c => c is >= 'A' and <= 'Z' or >= 'a' and <= 'z' or >= '0' and <= '9' or '-' or '_');

    public static string[] CollectAddresses()
    {
        // Off Windows, or without OS IPv6 support, the list is empty.
        if (!OperatingSystem.IsWindows() || !Socket.OSSupportsIPv6) return [];
        var result = new List<string>();
        foreach (var nic in NetworkInterface.GetAllNetworkInterfaces())
        {
            if (nic.OperationalStatus != OperationalStatus.Up ||
                nic.NetworkInterfaceType is NetworkInterfaceType.Loopback or NetworkInterfaceType.Tunnel)
                continue;
            foreach (var unicast in nic.GetIPProperties().UnicastAddresses)
            {
                // Only addresses in the Preferred state are taken, which leaves out tentative,
                // duplicate and deprecated ones.
                if (!IsWanAddress(unicast.Address) ||
                    unicast.DuplicateAddressDetectionState != DuplicateAddressDetectionState.Preferred)
                    continue;
                result.Add(unicast.Address.ToString());
            }
        }
        // Ordinal de-duplication and sorting give a deterministic order for the same set of
        // addresses before the list is capped at eight entries.
        return result.Distinct(StringComparer.Ordinal).OrderBy(x => x, StringComparer.Ordinal)
            .Take(8).ToArray();
    }

    public static Ipv6P2pCandidate? ParseCandidate(JsonElement json, string expectedId, DateTimeOffset now)
    {
        // The version is checked first, so an "unavailable" reply with a wrong version still
        // throws, and a missing required property makes GetProperty throw rather than return null.
        if (json.ValueKind != JsonValueKind.Object ||
            !json.TryGetProperty("version", out var version) ||
            !version.TryGetInt32(out var schema) || schema != 1)
            throw new FormatException("p2p_directory_version");
        var status = json.GetProperty("status").GetString();
        // Null is returned only for "unavailable", and every other rejection throws
        // FormatException with a short code as its message.
        if (status == "unavailable") return null;
        if (status != "candidate" || json.GetProperty("target_id").GetString() != expectedId)
            throw new FormatException("p2p_directory_identity");
        var fingerprint = json.GetProperty("certificate_sha256").GetString();
        // The port must equal Port, and the expiry must lie after now and no more than 90 seconds
        // later: with now at 12:00:00, 12:01:30 passes, while 12:00:00 and 12:01:31 fail.
        if (!IsFingerprint(fingerprint) ||
            !json.GetProperty("port").TryGetInt32(out var port) || port != Port ||
            !IPAddress.TryParse(json.GetProperty("address").GetString(), out var address) ||
            !IsWanAddress(address) ||
            !json.GetProperty("expires_at").TryGetDateTimeOffset(out var expires) ||
            expires <= now || expires > now.AddSeconds(90))
            throw new FormatException("p2p_directory_candidate");
        var ticket = json.GetProperty("ticket").GetString();
        if (!IsTicket(ticket)) throw new FormatException("p2p_directory_ticket");
        return new Ipv6P2pCandidate(address, port, fingerprint!.ToUpperInvariant(), expires, ticket!);
    }
}

public sealed record Ipv6P2pCandidate(IPAddress Address, int Port, string CertificateSha256,
    DateTimeOffset ExpiresAt, string Ticket);

public sealed record Ipv6P2pAdvertisement(string DeviceId, int Port, string CertificateSha256,
    string[] Addresses);
