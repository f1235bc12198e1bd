using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IXVEZA.Tests;

/// <summary>
/// Points the user profile (HOME, XDG_DATA_HOME: %LocalAppData% and the home folder on Linux) at a
/// temp folder before any test runs, so that settings, certificates, pins and logs stay out of the
/// real profile. Tests run one at a time because they share that profile.
/// </summary>
internal static class TestEnvironment
{
    public static string Home { get; } = Path.Combine(Path.GetTempPath(), "ixveza-tests-" + Environment.ProcessId);

    [ModuleInitializer]
    internal static void Initialize()
    {
        // GetFolderPath answers "" for a folder that does not exist, so the data folder is made first,
        // with the app's own folder in it, which some tests clean up after themselves.
        string data = Directory.CreateDirectory(Path.Combine(Home, ".local", "share")).FullName;
        Directory.CreateDirectory(Path.Combine(data, "IXVEZA"));
        Environment.SetEnvironmentVariable("HOME", Home);
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, ".config"));
    }
}
