/*
 * Holds a relay tunnel connection: the TCP client, its TLS stream and protocol labels, with relay
 * protocol defaulting to "IXVEZA/2".
 */
using System.Net.Security;
using System.Net.Sockets;

namespace IXVEZA.Networking;

public sealed class RelayTunnelConnection
{
    public required TcpClient Client { get; init; }
    public required SslStream Stream { get; init; }
    public string SecurityProtocol { get; init; } = "";
    public string RelayProtocol { get; init; } = "IXVEZA/2";
}
