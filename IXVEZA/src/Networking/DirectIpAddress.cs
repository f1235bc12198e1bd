/*
 * Validates and formats user-entered direct-connection addresses. TryParseEndpoint splits off an
 * optional port and passes the host to TryParseLiteral, which accepts strict dotted-quad IPv4 or
 * any IPv6 literal except unspecified, broadcast and multicast ones. TryResolveScope adds a
 * missing interface index to a link-local IPv6 address when exactly one interface fits.
 * FormatEndpoint turns an address and port back into text.
 */
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace IXVEZA.Networking;

public static class DirectIpAddress
{
    public const string ScopeHelpTr =
        "Link-local IPv6 adresi için bağlanan bilgisayarın ağ arayüzü numarasını % ile ekleyin. Örnek: fe80::1234%12. Birden fazla arayüz varsa doğru Ethernet/Wi-Fi numarasını netsh interface ipv6 show interfaces komutuyla öğrenin.";
    public const string ScopeHelpEn =
        "For a link-local IPv6 address, append the interface index of the connecting computer, e.g. fe80::1234%12. Use netsh interface ipv6 show interfaces to find the correct Ethernet/Wi-Fi index.";

    public static bool TryParseLiteral(string? text, out IPAddress address)
    {
        var value = (text ?? "").Trim();
        address = IPAddress.None;
        // Only one enclosing bracket pair is stripped, and any bracket left afterwards fails.
        if (value.StartsWith("[", StringComparison.Ordinal) && value.EndsWith("]", StringComparison.Ordinal))
        {
            value = value[1..^1].Trim();
        }

        if (value.Contains('[') || value.Contains(']')) return false;

        IPAddress parsed;
        if (!value.Contains(':'))
        {
            var parts = value.Split('.');
            if (parts.Length != 4 || parts.Any(part =>
                    part.Length is < 1 or > 3 || part.Any(c => c is < '0' or > '9') || !byte.TryParse(part, out _)))
                return false;
            parsed = new IPAddress(parts.Select(byte.Parse).ToArray());
        }
        else if (!IPAddress.TryParse(value, out parsed!) || parsed is null ||
                 parsed.AddressFamily != AddressFamily.InterNetworkV6)
            return false;

        if (parsed.Equals(IPAddress.Any) || parsed.Equals(IPAddress.IPv6Any) ||
            parsed.Equals(IPAddress.Broadcast) || parsed.IsIPv6Multicast ||
            (parsed.AddressFamily == AddressFamily.InterNetwork &&
             (parsed.GetAddressBytes()[0] & 0xF0) == 0xE0))
            return false;
        address = parsed;
        return true;
    }

    public static bool TryResolveScope(IPAddress address, out IPAddress resolved)
    {
        resolved = address;
        // Addresses that are not link-local, or that already carry a scope, succeed unchanged.
        if (!address.IsIPv6LinkLocal || address.ScopeId != 0) return true;
        try
        {
            var scopes = new HashSet<int>();
            foreach (var nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.OperationalStatus != OperationalStatus.Up ||
                    nic.NetworkInterfaceType == NetworkInterfaceType.Loopback ||
                    !nic.Supports(NetworkInterfaceComponent.IPv6))
                    continue;
                var properties = nic.GetIPProperties();
                if (!properties.UnicastAddresses.Any(u => u.Address.IsIPv6LinkLocal)) continue;
                var index = properties.GetIPv6Properties()?.Index ?? 0;
                if (index > 0) scopes.Add(index);
            }
            // Zero or several qualifying interfaces, e.g. Ethernet 12 and Wi-Fi 7, make the choice
            // ambiguous, so it fails and resolved stays equal to the input.
            if (scopes.Count != 1) return false;
            resolved = new IPAddress(address.GetAddressBytes(), scopes.Single());
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Brackets keep the port colon unambiguous: fe80::1%12 and 80 give "[fe80::1%12]:80".
    /// </summary>
    public static string FormatEndpoint(IPAddress address, int port) =>
        address.AddressFamily == AddressFamily.InterNetworkV6
            ? $"[{address}]:{port}"
            : $"{address}:{port}";

    public static bool TryParseEndpoint(string? text, int defaultPort,
        out IPAddress address, out int port)
    {
        var value = (text ?? "").Trim();
        address = IPAddress.None;
        port = defaultPort;
        // Bracketed text must hold IPv6, and after "]" comes either nothing, which keeps
        // defaultPort, or ":port", so "[::1]:443" gives 443 and "[::1]x" fails.
        if (value.StartsWith("[", StringComparison.Ordinal))
        {
            var end = value.IndexOf(']');
            if (end <= 1) return false;
            var rest = value[(end + 1)..];
            if (rest.Length > 0 &&
                (!rest.StartsWith(":", StringComparison.Ordinal) || !int.TryParse(rest[1..], out port)))
                return false;
            return port is > 0 and <= 65535 && TryParseLiteral(value[1..end], out address) &&
                   address.AddressFamily == AddressFamily.InterNetworkV6;
        }

        if (value.Count(c => c == ':') == 1)
        {
            var split = value.IndexOf(':');
            if (!int.TryParse(value[(split + 1)..], out port)) return false;
            value = value[..split];
        }
        // Whether parsed or defaulted, the port must be 1–65535.
        return port is > 0 and <= 65535 && TryParseLiteral(value, out address);
    }
}
