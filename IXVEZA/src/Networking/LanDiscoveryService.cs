/*
 * Finds other instances on the local IPv4 network over UDP and reports each one through PeerSeen.
 * StartAsync binds a shared socket on the discovery port and starts two background loops. One loop
 * listens for discovery datagrams and answers requests. The other broadcasts a request on every
 * usable interface about every 1.5 seconds, each from its own short-lived socket whose port
 * travels in the message, so answers return to that socket during a short window. Both paths build
 * PeerDevice values the same way, and DisposeAsync stops everything by cancelling the shared token
 * and closing the listener.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Text;
using System.Text.Json;
using IXVEZA.Models;

namespace IXVEZA.Networking;

public sealed class LanDiscoveryService : IAsyncDisposable
{
    /// <summary>
    /// Every request is broadcast to this port, and the listener binds it on all local IPv4
    /// addresses.
    /// </summary>
    private const int DiscoveryPort = 50550;
    /// <summary>
    /// How long, in milliseconds, each probe socket keeps reading answers after it sends its
    /// request.
    /// </summary>
    private const int ActiveProbeResponseWindowMs = 450;
    private readonly string _deviceId;
    private readonly string _deviceName;
    private readonly int _tcpPort;
    private readonly string _productEdition;
    /// <summary>
    /// Set by StartAsync and cleared by DisposeAsync; it is also the socket that sends unicast
    /// answers, so those answers leave from the discovery port.
    /// </summary>
    private UdpClient? _listener;
    private readonly CancellationTokenSource _cts = new();

    /// <summary>
    /// Raised on a background thread for every valid message from another device, so the same peer
    /// is reported again on each broadcast or answer.
    /// </summary>
    public event Action<PeerDevice>? PeerSeen;

    public LanDiscoveryService(
        string deviceId,
        string deviceName,
        int tcpPort,
        string productEdition = "Basic")
    {
        _deviceId = deviceId;
        _deviceName = deviceName;
        _tcpPort = tcpPort;
        // A blank or whitespace edition is advertised as "IXVEZA"; any other value is trimmed.
        _productEdition = string.IsNullOrWhiteSpace(productEdition) ?
            "IXVEZA" :  productEdition.Trim();
    }

    /// <summary>
    /// Bind throws at once if the port can't be taken. Otherwise both loops run fire-and-forget and
    /// the returned task is already complete.
    /// </summary>
    public Task StartAsync()
    {
        Socket socket = new(
            AddressFamily.InterNetwork,
            SocketType.Dgram,
            ProtocolType.Udp);

        // Lets other sockets on this machine share the discovery port.
        socket.ExclusiveAddressUse = false;

        socket.SetSocketOption(
            SocketOptionLevel.Socket,
            SocketOptionName.IpTimeToLive,
            true);

        socket.SetSocketOption(
            SocketOptionLevel.Socket,
            SocketOptionName.Broadcast,
            true);

        socket.Bind(
            new IPEndPoint(IPAddress.Any, DiscoveryPort));

        _listener = new UdpClient
        {
            Client = socket
        };

        _ = Task.Run(ListenLoopAsync);
        _ = Task.Run(BroadcastLoopAsync);

        return Task.CompletedTask;
    }

    /// <summary>
    /// Runs until the token is cancelled or the listener is disposed. Bad JSON and other
    /// per-datagram errors are logged and the loop goes on with the next datagram.
    /// </summary>
    private async Task ListenLoopAsync()
    {
        while (!_cts.IsCancellationRequested)
        {
            try
            {
                UdpReceiveResult result =
                    await _listener!.ReceiveAsync(_cts.Token);

                string json = Encoding.UTF8.GetString(
                    result.Buffer);

                DiscoveryMessage? message =
                    JsonSerializer.Deserialize<DiscoveryMessage>(json);

                if (message is null)
                    continue;

                // Ignores this device's own broadcasts, which come back to the shared port.
                if (message.DeviceId == _deviceId)
                    continue;

                // Only the listener path calls this; answers gathered by probe sockets go to
                // RegisterPeer alone.
                PassivePresence.Touch(message.DeviceId);
                RegisterPeer(message, result.RemoteEndPoint.Address);

                // Only requests get an answer. Answers carry IsResponse = true, which stops two
                // devices from replying to each other forever.
                if (!message.IsResponse)
                {
                    // A request with no ReplyPort deserializes as 0, fails the range check and is
                    // answered on the discovery port. Otherwise the answer goes to the sender's
                    // probe socket.
                    int replyPort = IsValidPort(message.ReplyPort)
                        ? message.ReplyPort
                        : DiscoveryPort;

                    await SendUnicastResponseAsync(
                        result.RemoteEndPoint.Address,
                        replyPort);
                }
            }
            catch (OperationCanceledException)
            {
                break;
            }
            catch (ObjectDisposedException)
            {
                break;
            }
            catch (Exception ex)
            {
                WriteDiscoveryLog("Listen error: " + ex);
            }
        }
    }

    /// <summary>
    /// Each round takes about 450 ms of probing plus 1500 ms of delay. Cancellation during either
    /// part ends the loop.
    /// </summary>
    private async Task BroadcastLoopAsync()
    {
        while (!_cts.IsCancellationRequested)
        {
            try
            {
                await BroadcastOnceAsync();
                await Task.Delay(1500, _cts.Token);
            }
            catch (OperationCanceledException)
            {
                break;
            }
        }
    }

    /// <summary>
    /// Sends one extra round of probes at once, outside the timer loop. It finishes once every
    /// probe's answer window has closed.
    /// </summary>
    public Task ForceRefreshAsync()
    {
        return BroadcastOnceAsync();
    }

    /// <summary>
    /// All interfaces are probed at the same time, so a round lasts about one answer window
    /// whatever the number of interfaces.
    /// </summary>
    private async Task BroadcastOnceAsync()
    {
        var targets = GetBroadcastTargets().ToList();

        if (targets.Count > 0)
        {
            await Task.WhenAll(targets.Select(ProbeBroadcastTargetAsync));
            return;
        }

        // Used only when no interface passes the filters: it sends one request from any address to
        // the limited broadcast address.
        try
        {
            await ProbeBroadcastAsync(
                IPAddress.Any,
                IPAddress.Broadcast,
                "fallback");
        }
        catch (Exception ex)
        {
            WriteDiscoveryLog("Fallback broadcast failed: " + ex);
        }
    }

    private Task ProbeBroadcastTargetAsync(BroadcastTarget target)
    {
        return ProbeBroadcastAsync(
            target.LocalAddress,
            target.BroadcastAddress,
            target.InterfaceName);
    }

    /// <summary>
    /// Failures are logged with the interface details and never thrown, so one broken interface
    /// doesn't stop the others in Task.WhenAll.
    /// </summary>
    private async Task ProbeBroadcastAsync(
        IPAddress localAddress,
        IPAddress broadcastAddress,
        string interfaceName)
    {
        try
        {
            // Port 0 asks the OS for a free ephemeral port on this interface's address. The socket
            // lives only for this probe.
            using var probe = new UdpClient(
                new IPEndPoint(localAddress, 0));

            probe.EnableBroadcast = true;

            // This port is sent as ReplyPort, which routes unicast answers back to this socket and
            // not to the shared listener.
            int replyPort = ((IPEndPoint)probe.Client.LocalEndPoint!).Port;

            await SendMessageAsync(
                probe,
                broadcastAddress,
                isResponse: false,
                replyPort: replyPort,
                destinationPort: DiscoveryPort);

            // Linked to the service token, so the window ends after 450 ms or when the service is
            // disposed, whichever comes first.
            using var receiveCts =
                CancellationTokenSource.CreateLinkedTokenSource(_cts.Token);

            receiveCts.CancelAfter(
                ActiveProbeResponseWindowMs);

            while (!receiveCts.IsCancellationRequested)
            {
                try
                {
                    UdpReceiveResult result =
                        await probe.ReceiveAsync(receiveCts.Token);

                    string json = Encoding.UTF8.GetString(result.Buffer);

                    DiscoveryMessage? message =
                        JsonSerializer.Deserialize<DiscoveryMessage>(json);

                    if (message is null || message.DeviceId == _deviceId)
                        continue;

                    RegisterPeer(
                        message,
                        result.RemoteEndPoint.Address);
                }
                catch (OperationCanceledException)
                {
                    break;
                }
                catch (ObjectDisposedException)
                {
                    break;
                }
                catch (Exception ex)
                {
                    WriteDiscoveryLog(
                        $"Probe receive failed. " +
                        $"Interface={interfaceName}: {ex}");
                    // Any other receive error ends this probe's window early, after it is logged.
                    break;
                }
            }
        }
        catch (SocketException socketEx)
        {
            WriteDiscoveryLog(
                $"Broadcast failed. " +
                $"Interface={interfaceName}, " +
                $"Local={localAddress}, " +
                $"Broadcast={broadcastAddress}, " +
                $"SocketError={socketEx.SocketErrorCode}, " +
                $"Message={socketEx.Message}");
        }
        catch (Exception ex)
        {
            WriteDiscoveryLog(
                $"Broadcast failed. " +
                $"Interface={interfaceName}, " +
                $"Local={localAddress}, " +
                $"Broadcast={broadcastAddress}: " +
                ex);
        }
    }

    /// <summary>
    /// Copies the field into a local first, so a DisposeAsync that clears it between the check and
    /// the send can't cause a null dereference.
    /// </summary>
    private async Task SendUnicastResponseAsync(
        IPAddress destination,
        int destinationPort)
    {
        try
        {
            UdpClient? client = _listener;

            if (client is null)
                return;

            // ReplyPort 0 because an answer is never answered.
            await SendMessageAsync(
                client,
                destination,
                isResponse: true,
                replyPort: 0,
                destinationPort: destinationPort);
        }
        catch (Exception ex)
        {
            WriteDiscoveryLog(
                $"Unicast response to {destination}:{destinationPort} failed: {ex}");
        }
    }

    /// <summary>
    /// Every message carries the full identity of this device, so requests and answers both let the
    /// other side register it.
    /// </summary>
    private async Task SendMessageAsync(
        UdpClient client,
        IPAddress destination,
        bool isResponse,
        int replyPort = 0,
        int destinationPort = DiscoveryPort)
    {
        var message = new DiscoveryMessage
        {
            DeviceId = _deviceId,
            DeviceName = _deviceName,
            TcpPort = _tcpPort,
            ProductEdition = _productEdition,
            IsResponse = isResponse,
            ReplyPort = replyPort
        };

        byte[] data = Encoding.UTF8.GetBytes(
            JsonSerializer.Serialize(message));

        await client.SendAsync(
            data,
            data.Length,
            new IPEndPoint(
                destination,
                destinationPort));
    }

    /// <summary>
    /// The peer's address comes from the datagram's source, not from the message. The edition is
    /// normalized the same way as in the constructor.
    /// </summary>
    private void RegisterPeer(
        DiscoveryMessage message,
        IPAddress remoteAddress)
    {
        if (message.DeviceId == _deviceId)
            return;

        PeerSeen?.Invoke(new PeerDevice
        {
            DeviceId = message.DeviceId,
            DeviceName = message.DeviceName,
            IpAddress = remoteAddress.ToString(),
            TcpPort = message.TcpPort,
            ProductEdition = string.IsNullOrWhiteSpace(message.ProductEdition) ?
                "IXVEZA" : message.ProductEdition.Trim(),
            LastSeen = DateTime.Now
        });
    }

    /// <summary>
    /// Valid range is 1 to 65535; 0 and negative values are rejected.
    /// </summary>
    private static bool IsValidPort(int port)
    {
        return port is > 0 and <= 65535;
    }

    private sealed record BroadcastTarget(
        string InterfaceName,
        IPAddress LocalAddress,
        IPAddress BroadcastAddress);

    /// <summary>
    /// Lazily yields one target per distinct local IPv4 address on each up, physical-type
    /// interface. BroadcastOnceAsync materializes it fresh each round, so interface changes are
    /// picked up.
    /// </summary>
    private static IEnumerable<BroadcastTarget> GetBroadcastTargets()
    {
        var seen = new HashSet<string>(
            StringComparer.OrdinalIgnoreCase);

        foreach (var networkInterface in
                 NetworkInterface.GetAllNetworkInterfaces())
        {
            if (networkInterface.OperationalStatus !=
                OperationalStatus.Up)
            {
                continue;
            }

            // Only Ethernet, Wi-Fi and gigabit Ethernet interfaces are probed.
            if (networkInterface.NetworkInterfaceType !=
                    NetworkInterfaceType.Ethernet &&
                networkInterface.NetworkInterfaceType !=
                    NetworkInterfaceType.Wireless80211 &&
                networkInterface.NetworkInterfaceType !=
                    NetworkInterfaceType.GigabitEthernet)
            {
                continue;
            }

            string label =
                (networkInterface.Name + " " +
                 networkInterface.Description)
                .ToLowerInvariant();

            // Interfaces whose name or description contains any of these words are skipped,
            // whatever their type.
            if (label.Contains("tailscale") ||
                label.Contains("virtualbox") ||
                label.Contains("vmware") ||
                label.Contains("hyper-v") ||
                label.Contains("vethernet") ||
                label.Contains("loopback"))
            {
                continue;
            }

            IPInterfaceProperties properties;

            try
            {
                properties = networkInterface.GetIPProperties();
            }
            catch
            {
                continue;
            }

            foreach (UnicastIPAddressInformation unicast in
                     properties.UnicastAddresses)
            {
                if (unicast.Address.AddressFamily !=
                    AddressFamily.InterNetwork)
                {
                    continue;
                }

                IPAddress local = unicast.Address;

                if (IPAddress.IsLoopback(local))
                    continue;

                byte[] localBytes =
                    local.GetAddressBytes();

                // APIPA/link-local rejected.
                if (localBytes[0] == 169 &&
                    localBytes[1] == 254)
                {
                    continue;
                }

                // Addresses without an IPv4 mask can't yield a directed broadcast, so they are
                // skipped.
                IPAddress? mask = unicast.IPv4Mask;

                if (mask is null)
                    continue;

                byte[] maskBytes =
                    mask.GetAddressBytes();

                if (maskBytes.All(x => x == 255))
                    continue;

                byte[] broadcastBytes =
                    new byte[4];

                for (int i = 0; i < 4; i++)
                {
                    broadcastBytes[i] =
                        (byte)(
                            localBytes[i] |
                            (maskBytes[i] ^ 255));
                }

                var broadcast =
                    new IPAddress(broadcastBytes);

                // The same address and broadcast pair is returned once, even if several interfaces
                // report it.
                string key =
                    $"{local}|{broadcast}";

                if (!seen.Add(key))
                    continue;

                yield return new BroadcastTarget(
                    networkInterface.Name,
                    local,
                    broadcast);
            }
        }
    }

    /// <summary>
    /// Writes under the local application data folder. Any logging error is swallowed, so logging
    /// never breaks the discovery loops.
    /// </summary>
    private static void WriteDiscoveryLog(string message)
    {
        try
        {
            string dir = Path.Combine(
                Environment.GetFolderPath(
                    Environment.SpecialFolder.LocalApplicationData),
                "IXVEZA");

            Directory.CreateDirectory(dir);

            string path = Path.Combine(
                dir,
                "discovery.log");

            IXVEZA.Services.LogFileService.AppendLine(
                path,
                $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff}] " +
                message,
                2_097_152L,
                2);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Cancelling first makes both loops and any probe windows stop. Disposing the listener then
    /// ends a pending receive, which the listen loop treats as a stop.
    /// </summary>
    public ValueTask DisposeAsync()
    {
        _cts.Cancel();
        _listener?.Dispose();
        _listener = null;
        _cts.Dispose();
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// Serialized with default System.Text.Json options, so JSON property names match these names
    /// exactly. Missing fields keep their defaults: empty strings and 0.
    /// </summary>
    private sealed class DiscoveryMessage
    {
        public string DeviceId { get; set; } = "";
        public string DeviceName { get; set; } = "";
        public string ProductEdition { get; set; } = "";
        public int TcpPort { get; set; }
        public bool IsResponse { get; set; }
        public int ReplyPort { get; set; }
    }
}
