/*
 * Decides whether a connection may fall back to a relay: only with no explicit IP, relay and
 * signaling available, and a direct attempt that was not made or was unreachable. It also lists
 * the statuses that end retrying.
 */
namespace IXVEZA.Networking;

public static class RecoveryRoutePolicy
{
    public static bool CanTryRelay(bool explicitIp, bool relayEnabled, bool signalingAvailable, string? directStatus) =>
        !explicitIp && relayEnabled && signalingAvailable && directStatus is null or "direct_unreachable";

    public static bool IsTerminal(string status) =>
        status is "rejected" or "bad_password" or "certificate_changed" or
        "identity_mismatch" or "password_required" or "tls_error" or "auth_error";
}
