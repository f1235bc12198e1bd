using System.Runtime.InteropServices;

namespace IXVEZA.Management.Agent;

/// <summary>
/// Whole-machine CPU use since the previous call, from GetSystemTimes. Kernel time includes idle
/// time, so busy time is kernel plus user less idle. The first call, and any failure, gives null.
/// </summary>
internal static class CpuUsageSampler
{
    private static readonly object Gate = new();
    private static ulong _lastIdle, _lastKernel, _lastUser;

    public static double? GetUsage()
    {
        try
        {
            if (!GetSystemTimes(out var idle, out var kernel, out var user)) return null;
            lock (Gate)
            {
                bool first = _lastKernel == 0;
                var total = kernel - _lastKernel + (user - _lastUser);
                var busy = total - (idle - _lastIdle);
                (_lastIdle, _lastKernel, _lastUser) = (idle, kernel, user);
                return first || total == 0 ? null : Math.Round(100.0 * busy / total, 1);
            }
        }
        catch { return null; }
    }

    /// <summary>Each FILETIME is read as one 64-bit count of 100 ns units.</summary>
    [DllImport("kernel32.dll", SetLastError = true)]
    [return: MarshalAs(UnmanagedType.Bool)]
    private static extern bool GetSystemTimes(out ulong idleTime, out ulong kernelTime, out ulong userTime);
}
