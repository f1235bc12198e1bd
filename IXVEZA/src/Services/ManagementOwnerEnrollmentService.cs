/*
 * Has the local owner approve the installed management agent for read-only monitoring by a
 * requester, and returns what the requester needs to reach it. EnrollAsync cleans the identifiers,
 * checks that the agent executable and its appsettings.json exist, and runs the agent elevated
 * with approval arguments. After a zero exit it reads the server certificate SHA-256 from that
 * configuration and gathers local IPv4 addresses. Handled failures come back as a not-approved
 * response whose Message is a short status code.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using IXVEZA.Remote;

namespace IXVEZA.Services;

// The local owner approves the management agent for read-only monitoring.
public static class ManagementOwnerEnrollmentService
{
    public static async Task<DeviceRegistrationResponseData> EnrollAsync(
        string? localDeviceId,
        string? requesterPin,
        string? requesterDeviceId = null,
        string? requesterDeviceName = null)
    {
        var denied = new DeviceRegistrationResponseData { Approved = false, Message = "agent_not_enrolled" };
        // Only digits are kept, so 123-456-789 becomes 123456789; the requester value keeps only
        // hex digits, uppercased, and must be 64 characters, the length of a hex SHA-256.
        var localId = new string((localDeviceId ?? "").Where(char.IsDigit).ToArray());
        var requesterSha256 = new string((requesterPin ?? "").Where(Uri.IsHexDigit).ToArray()).ToUpperInvariant();
        if (localId.Length != 9 || requesterSha256.Length != 64)
        {
            denied.Message = "invalid_identity";
            return denied;
        }

        var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "IXVEZA", "ManagementAgent");
        var agentPath = Path.Combine(folder, "IXVEZA.Management.Agent.exe");
        var configPath = Path.Combine(folder, "appsettings.json");
        if (!File.Exists(agentPath) || !File.Exists(configPath))
        {
            denied.Message = "agent_not_installed";
            return denied;
        }

        try
        {
            // The runas verb with shell execution asks Windows for elevation, which shows the
            // owner a consent prompt.
            var startInfo = new ProcessStartInfo(agentPath)
            {
                UseShellExecute = true,
                Verb = "runas",
                WorkingDirectory = folder
            };
            startInfo.ArgumentList.Add("--approve-readonly");
            startInfo.ArgumentList.Add(localId);
            startInfo.ArgumentList.Add(requesterSha256);
            var deviceId = new string((requesterDeviceId ?? "").Where(char.IsDigit).ToArray());
            // The device ID and name are passed only as a pair; the name loses control characters,
            // is cut to 80 characters and is sent as Base64 of its UTF-8 bytes so spaces and
            // non-ASCII text stay one argument.
            if (deviceId.Length == 9 && !string.IsNullOrWhiteSpace(requesterDeviceName))
            {
                var name = new string(requesterDeviceName.Trim().Where(c => !char.IsControl(c)).ToArray());
                if (name.Length > 80)
                    name = name[..80];
                startInfo.ArgumentList.Add(deviceId);
                startInfo.ArgumentList.Add(Convert.ToBase64String(Encoding.UTF8.GetBytes(name)));
            }
            using var process = Process.Start(startInfo);
            if (process is null)
                return denied;
            await process.WaitForExitAsync();
            if (process.ExitCode != 0)
            {
                denied.Message = "agent_configuration_failed";
                return denied;
            }

            // Read after the agent exits; a thumbprint that is not 64 characters, or a missing
            // property, ends in denial.
            using var document = JsonDocument.Parse(File.ReadAllText(configPath));
            var agent = document.RootElement.GetProperty("Agent");
            var thumbprint = agent.GetProperty("ServerCertificateSha256").GetString() ?? "";
            if (thumbprint.Length != 64)
                return denied;
            // Up interfaces only, IPv4 without loopback or 169.254 link-local addresses, at most
            // 12 distinct; an interface whose properties throw contributes nothing.
            var candidates = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up)
                .SelectMany(n => { try { return n.GetIPProperties().UnicastAddresses.Cast<UnicastIPAddressInformation>(); } catch { return Array.Empty<UnicastIPAddressInformation>(); } })
                .Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a.Address) && !a.Address.ToString().StartsWith("169.254."))
                .Select(a => a.Address.ToString())
                .Distinct()
                .Take(12)
                .ToArray();
            return new DeviceRegistrationResponseData
            {
                Approved = true,
                Message = "approved_readonly_monitoring",
                ManagementServerSha256 = thumbprint,
                ManagementIpCandidates = candidates
            };
        }
        catch (Win32Exception)
        {
            // Process.Start raises Win32Exception when the elevation prompt is refused; any
            // Win32Exception is reported this way.
            denied.Message = "windows_elevation_declined";
            return denied;
        }
        catch (Exception)
        {
            denied.Message = "agent_configuration_failed";
            return denied;
        }
    }
}
