/*
 * Tests owner enrollment and reading back what the agent approved. Each test moves into a new temp
 * folder. Dispose moves back, writes the saved appsettings.json beside the test binaries back over
 * whatever a test left there, and deletes the temp folder.
 */
using System.IO;
using System.Reflection;
using System.Text;
using IXVEZA.Services;
using Xunit;

namespace IXVEZA.Tests.Services;

// ProgramFiles is "" on Linux, so the app looks for the agent under IXVEZA/ManagementAgent in the
// current folder; each test runs in a temp folder of its own.
public sealed class ManagementEnrollmentTests : IDisposable
{
    /// <summary>
    /// Sixty-four hex characters; the "abc" used below must be refused by the same check.
    /// </summary>
    private static readonly string Pin = string.Concat(Enumerable.Repeat("5A", 32));
    private static readonly string AgentConfig = Path.Combine(AppContext.BaseDirectory, "appsettings.json");
    private readonly string _originalDirectory = Directory.GetCurrentDirectory();
    private readonly string _originalConfig = File.ReadAllText(AgentConfig);
    private readonly string _folder = Directory.CreateTempSubdirectory("ixveza-enroll-").FullName;

    public ManagementEnrollmentTests() => Directory.SetCurrentDirectory(_folder);

    public void Dispose()
    {
        Directory.SetCurrentDirectory(_originalDirectory);
        File.WriteAllText(AgentConfig, _originalConfig);
        Directory.Delete(_folder, recursive: true);
    }

    [Fact]
    public async Task EnrollmentRefusesABadIdentityAndReportsAMissingAgent()
    {
        Assert.Equal("invalid_identity", (await ManagementOwnerEnrollmentService.EnrollAsync("12345", Pin)).Message);
        Assert.Equal("invalid_identity", (await ManagementOwnerEnrollmentService.EnrollAsync("123456789", "abc")).Message);
        // The hyphenated id passes the identity check, so the failure comes from finding no agent
        // in the temp folder.
        var missing = await ManagementOwnerEnrollmentService.EnrollAsync("123-456-789", Pin);
        Assert.False(missing.Approved);
        Assert.Equal("agent_not_installed", missing.Message);
    }

    [Fact]
    public void ReaderShowsWhatTheAgentApproved()
    {
        // Before any approval the agent folder does not exist under the current folder, so Read
        // reports the config as missing.
        Assert.Equal("agent_config_missing", AdvancedEnrollmentReader.Read().Error);

        string name = Convert.ToBase64String(Encoding.UTF8.GetBytes("Muhasebe"));
        // Calls the agent's non-public static Main directly with the approve command, two
        // nine-digit ids, the pin and the base64 device name.
        typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)!
            .Invoke(null, [new[] { "--approve-readonly", "123456789", Pin, "987654321", name }]);
        // Main reports through Environment.ExitCode; it is read and reset to 0 so the test process
        // does not end with a leftover code.
        int exitCode = Environment.ExitCode;
        Environment.ExitCode = 0;
        Assert.Equal(0, exitCode);
        // The installer places the agent, and so its settings, in this folder.
        Directory.CreateDirectory(Path.Combine("IXVEZA", "ManagementAgent"));
        File.Copy(AgentConfig, Path.Combine("IXVEZA", "ManagementAgent", "appsettings.json"));

        var snapshot = AdvancedEnrollmentReader.Read();
        Assert.Null(snapshot.Error);
        var item = Assert.Single(snapshot.Items);
        Assert.Equal(("Muhasebe", "987654321", false), (item.DeviceName, item.DeviceId, item.IsLegacy));
        // FingerprintShort begins with the pin's first eight characters.
        Assert.StartsWith(Pin[..8], item.FingerprintShort);
    }
}
