using System.Collections.Concurrent;

namespace IXVEZA.Networking;

/// <summary>
/// When each device was last heard announcing itself on the LAN discovery port, keyed by its
/// digits-only ID.
/// </summary>
public static class PassivePresence
{
    private static readonly ConcurrentDictionary<string, DateTime> LastSeen = new();

    public static void Touch(string deviceId) => LastSeen[DigitsOnly(deviceId)] = DateTime.UtcNow;

    /// <summary>
    /// DateTime.MinValue for a device never heard.
    /// </summary>
    public static DateTime LastSeenUtc(string deviceId) =>
        LastSeen.TryGetValue(DigitsOnly(deviceId), out var seen) ? seen : DateTime.MinValue;

    private static string DigitsOnly(string? value) => new((value ?? "").Where(char.IsDigit).ToArray());
}
