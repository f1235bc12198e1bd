/*
 * Holds relay and routing options with defaults: automatic routing that prefers direct connections
 * with relay fallback, LAN discovery, required TLS, heartbeats, and the LAN discovery and direct
 * connection ports.
 */
namespace IXVEZA.Services;

public sealed class RelayClientSettings
{
    public bool Enabled { get; set; } = true;
    public string ApiBaseUrl { get; set; } = "https://api.relay-service.example";
    public string HealthPath { get; set; } = "/health";
    public string RoutingSelectPath { get; set; } = "/routing/select";
    public bool UseAutomaticRouting { get; set; } = true;
    public bool PreferDirectConnection { get; set; } = true;
    public bool AllowRelayFallback { get; set; } = true;
    public bool EnableLanDiscovery { get; set; } = true;
    public string PreferredRegion { get; set; } = "Auto";
    public bool RequireTls { get; set; } = true;
    public bool HeartbeatEnabled { get; set; } = true;
    public int LanDiscoveryPort { get; set; } = 50550;
    public int DirectConnectionPort { get; set; } = 50551;
}
