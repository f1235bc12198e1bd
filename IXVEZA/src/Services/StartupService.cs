/*
 * Turns launch at sign-in on or off by writing or deleting a value under the current user's Run
 * registry key; the value holds the quoted executable path plus --startup. TryApply returns
 * whether the change went through, and on any exception it logs a non-critical diagnostic and
 * returns false.
 */
using System.IO;
using Microsoft.Win32;

namespace IXVEZA.Services;

public static class StartupService
{
    private const string RunKeyPath = @"Software\Microsoft\Windows\CurrentVersion\Run";
    private const string RunValueName = "IXVEZA Basic UZSC TEST";
    private const string StartupArgument = "--startup";

    public static bool TryApply(bool enabled)
    {
        try
        {
            using var key = Registry.CurrentUser.CreateSubKey(RunKeyPath, true);
            if (key is null) return false;

            if (enabled)
            {
                // ProcessPath can be null, in which case IXVEZA.exe in the app base directory is
                // used; the quotes keep a path with spaces from being split.
                var exe = Environment.ProcessPath ?? Path.Combine(AppContext.BaseDirectory, "IXVEZA.exe");
                var command = $"\"{exe}\" {StartupArgument}";
                key.SetValue(RunValueName, command, RegistryValueKind.String);
            }
            else
            {
                // Passing false means a value that is already missing is not an error, so
                // disabling twice still returns true.
                key.DeleteValue(RunValueName, false);
            }

            return true;
        }
        catch (Exception ex)
        {
            DiagnosticsService.LogException("WindowsStartupPreference", ex, critical: false);
            return false;
        }
    }
}
