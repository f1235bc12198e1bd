/*
 * Reads the management agent's appsettings.json from Program Files and turns its list of allowed
 * client SHA-256 pins into display rows. Device name and ID come from enrolled-client entries
 * whose pin matches. Rows with no matching entry are marked legacy. Missing, malformed or
 * unreadable config yields an empty list plus an error code instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace IXVEZA;

internal sealed record AdvancedEnrollmentItem(string DeviceName, string DeviceId, string FingerprintShort, bool IsLegacy);

internal sealed record AdvancedEnrollmentSnapshot(IReadOnlyList<AdvancedEnrollmentItem> Items, string? Error);

internal static class AdvancedEnrollmentReader
{
    public static AdvancedEnrollmentSnapshot Read()
    {
        var configPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "IXVEZA", "ManagementAgent", "appsettings.json");
        if (!File.Exists(configPath)) return new([], "agent_config_missing");
        try
        {
            using var doc = JsonDocument.Parse(File.ReadAllText(configPath));
            if (!doc.RootElement.TryGetProperty("Agent", out var agent) || !agent.TryGetProperty("AllowedClientSha256", out var allowed) || allowed.ValueKind != JsonValueKind.Array)
            {
                return new([], "agent_config_invalid");
            }

            // Only strings of exactly 64 hex characters are kept. Duplicates differing only in
            // case collapse to their first occurrence, so each output row is one distinct pin.
            var trusted = allowed.EnumerateArray()
                .Where(x => x.ValueKind == JsonValueKind.String)
                .Select(x => x.GetString() ?? "")
                .Where(x => x.Length == 64 && x.All(Uri.IsHexDigit))
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToList();

            var metadata = new Dictionary<string, (string DeviceName, string DeviceId)>(StringComparer.OrdinalIgnoreCase);
            if (agent.TryGetProperty("EnrolledAdvancedClients", out var clients) && clients.ValueKind == JsonValueKind.Array)
            {
                foreach (var item in clients.EnumerateArray())
                {
                    if (item.ValueKind != JsonValueKind.Object) continue;
                    var pin = GetString(item, "CertificateSha256");
                    // Entries whose pin is not in the allowed list are skipped. A later entry for
                    // the same pin overwrites an earlier one, because the store below assigns by
                    // key.
                    if (!trusted.Contains(pin, StringComparer.OrdinalIgnoreCase)) continue;
                    var name = GetString(item, "DeviceName").Trim();
                    var id = GetString(item, "DeviceId");
                    // An ID that is not exactly nine digit characters is blanked rather than
                    // rejecting the whole entry.
                    if (id.Length != 9 || !id.All(char.IsDigit)) id = "";
                    if (string.IsNullOrWhiteSpace(name)) name = "IXVEZA Advanced";
                    metadata[pin] = (name.Length > 80 ? name[..80] : name, id);
                }
            }

            var items = trusted.Select(pin =>
            {
                bool known = metadata.TryGetValue(pin, out var meta);
                // Every pin is 64 characters, so both slices are in range. For example, a pin
                // beginning "0123abcd" and ending "ef4567" shows as "0123abcd…ef4567". IsLegacy is
                // true exactly when no enrolled entry supplied metadata.
                return new AdvancedEnrollmentItem(known ? meta.DeviceName : "", known ? meta.DeviceId : "", $"{pin[..8]}…{pin[^6..]}", !known);
            }).ToArray();
            return new(items, null);
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or JsonException or InvalidOperationException)
        {
            return new([], "agent_config_unreadable");
        }
    }

    private static string GetString(JsonElement obj, string field) =>
        obj.TryGetProperty(field, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() ?? "" : "";
}
