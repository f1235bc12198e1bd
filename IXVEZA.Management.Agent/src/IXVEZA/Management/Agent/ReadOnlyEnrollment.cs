using System.ServiceProcess;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace IXVEZA.Management.Agent;

/// <summary>
/// The owner's approval (--approve-readonly) and its withdrawal (--revoke-all-monitoring). Both
/// edit the Agent section of appsettings.json beside the agent, keep every other key, and restart
/// the installed service, which reads its settings only when it starts. The result is the exit
/// code: 0 done, 1 failed, 2 bad input (the file is then left as it was).
/// </summary>
internal static class ReadOnlyEnrollment
{
    private const string ServiceName = "IXVEZA.Management.Agent";
    private static readonly string ConfigPath = Path.Combine(AppContext.BaseDirectory, "appsettings.json");

    public static int Approve(string localDeviceId, string clientSha256, string? requesterDeviceId, string? requesterDeviceNameBase64)
    {
        string pin, name = "";
        try
        {
            pin = Program.NormalizeThumb(clientSha256);
            // The name is cleaned as the app cleans it: trimmed, no control characters, 80 at most.
            if (requesterDeviceNameBase64 is not null)
                name = new string(Encoding.UTF8.GetString(Convert.FromBase64String(requesterDeviceNameBase64)).Trim().Where(c => !char.IsControl(c)).ToArray());
        }
        catch (Exception ex) when (ex is InvalidOperationException or FormatException) { return 2; }
        if (name.Length > 80) name = name[..80];
        if (!IsDeviceId(localDeviceId) || pin.Length != 64 || requesterDeviceId is not null && !IsDeviceId(requesterDeviceId)) return 2;
        return Edit(agent =>
        {
            // The app reads these names case-sensitively and trusts only bare 64-character pins.
            agent["DeviceId"] = localDeviceId;
            AddPin(List(agent, "AllowedClientSha256"), pin);
            AddPin(List(agent, "InventoryAllowedClientSha256"), pin);
            if (requesterDeviceId is null) return;
            // One record per pin: approving the same pin again replaces its record.
            var clients = List(agent, "EnrolledAdvancedClients");
            foreach (var old in clients.Where(c => string.Equals(c?["CertificateSha256"]?.ToString(), pin, StringComparison.OrdinalIgnoreCase)).ToArray())
                clients.Remove(old);
            clients.Add(new JsonObject { ["CertificateSha256"] = pin, ["DeviceName"] = name, ["DeviceId"] = requesterDeviceId });
        });
    }

    /// <summary>Withdraws every client pin and record; the device ID, server pin and address stay.</summary>
    public static int RevokeAll() => Edit(agent =>
    {
        agent["AllowedClientSha256"] = new JsonArray();
        agent["InventoryAllowedClientSha256"] = new JsonArray();
        agent["EnrolledAdvancedClients"] = new JsonArray();
    });

    private static bool IsDeviceId(string value) => value.Length == 9 && value.All(char.IsDigit);

    private static JsonArray List(JsonObject agent, string key)
    {
        if (agent[key] is not JsonArray list) agent[key] = list = new JsonArray();
        return list;
    }

    private static void AddPin(JsonArray pins, string pin)
    {
        if (!pins.Any(p => string.Equals(p?.ToString(), pin, StringComparison.OrdinalIgnoreCase))) pins.Add(pin);
    }

    private static int Edit(Action<JsonObject> change)
    {
        try
        {
            var root = JsonNode.Parse(File.ReadAllText(ConfigPath))!.AsObject();
            change(root["Agent"]!.AsObject());
            // Writing a temp file and then replacing means a failed write leaves the previous file.
            var tempPath = ConfigPath + ".tmp";
            File.WriteAllText(tempPath, root.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));
            File.Move(tempPath, ConfigPath, true);
            RestartService();
            return 0;
        }
        catch (Exception ex)
        {
            Console.Error.WriteLine(ex.Message);
            return 1;
        }
    }

    private static void RestartService()
    {
        // Where no such service is installed (a run by hand, or off Windows), writing the file is
        // the whole job.
        if (!OperatingSystem.IsWindows()) return;
        using var service = new ServiceController(ServiceName);
        ServiceControllerStatus status;
        try { status = service.Status; }
        catch (InvalidOperationException) { return; }
        if (status != ServiceControllerStatus.Stopped)
        {
            service.Stop();
            service.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
        }
        service.Start();
        service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
    }
}
