/*
 * Plays a LAN peer by hand. A UDP socket on the namespace's veth address broadcasts a discovery
 * probe to the service's port. The test then waits for three effects: the PeerSeen event, a
 * presence record and an answer sent to the probe's ReplyPort.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using IXVEZA.Models;
using IXVEZA.Networking;
using Xunit;

namespace IXVEZA.Tests.Networking;

/// <summary>
/// Runs only inside the network namespace that .ci/run makes (loopback and a veth pair at
/// 10.77.0.1/24), because the service broadcasts on every interface it finds.
/// </summary>
public sealed class NetworkNamespaceFactAttribute : FactAttribute
{
    /// <summary>
    /// Without IXVEZA_TEST_NETNS set to 1, every test with this attribute is reported as skipped
    /// rather than run.
    /// </summary>
    public NetworkNamespaceFactAttribute()
    {
        if (Environment.GetEnvironmentVariable("IXVEZA_TEST_NETNS") != "1")
            Skip = "Needs the test network namespace made by .ci/run.";
    }
}

public sealed class LanDiscoveryTests
{
    [NetworkNamespaceFact]
    public async Task HeardAnnouncementIsReportedAnsweredAndRecorded()
    {
        // Continuations run asynchronously, so completing the source from the service's event does
        // not run the rest of the test inside that handler.
        var seen = new TaskCompletionSource<PeerDevice>(TaskCreationOptions.RunContinuationsAsynchronously);
        await using var discovery = new LanDiscoveryService("111111111", "this machine", 50551);
        discovery.PeerSeen += peer => { if (peer.DeviceId == "222222222") seen.TrySetResult(peer); };
        await discovery.StartAsync();

        using var peer = new UdpClient(new IPEndPoint(IPAddress.Parse("10.77.0.1"), 0)) { EnableBroadcast = true };
        int replyPort = ((IPEndPoint)peer.Client.LocalEndPoint!).Port;
        byte[] probe = JsonSerializer.SerializeToUtf8Bytes(new { DeviceId = "222222222", DeviceName = "peer", ProductEdition = "Basic", TcpPort = 50551, IsResponse = false, ReplyPort = replyPort });
        await peer.SendAsync(probe, new IPEndPoint(IPAddress.Parse("10.77.0.255"), 50550));

        var reported = await seen.Task.WaitAsync(TimeSpan.FromSeconds(10));
        Assert.Equal(("peer", 50551, "10.77.0.1"), (reported.DeviceName, reported.TcpPort, reported.IpAddress));
        // Presence is recorded under the hyphenated form of the peer's ID.
        Assert.True(PassivePresence.LastSeenUtc("222-222-222") > DateTime.UtcNow.AddMinutes(-1));

        using var wait = new CancellationTokenSource(TimeSpan.FromSeconds(10));
        // Datagrams without IsResponse set are passed over until an answer arrives or the ten
        // seconds run out.
        while (true)
        {
            var answer = await peer.ReceiveAsync(wait.Token);
            using var json = JsonDocument.Parse(Encoding.UTF8.GetString(answer.Buffer));
            if (json.RootElement.GetProperty("IsResponse").GetBoolean())
            {
                Assert.Equal("111111111", json.RootElement.GetProperty("DeviceId").GetString());
                break;
            }
        }
    }
}
