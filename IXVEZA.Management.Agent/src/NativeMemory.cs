using System.Runtime.InteropServices;

/// <summary>
/// The physical memory figures of the health endpoint, through kernel32. The class stands in the
/// global namespace, where it wins over System.Runtime.InteropServices.NativeMemory.
/// </summary>
internal static class NativeMemory
{
    /// <summary>MEMORYSTATUSEX; Size has to hold the struct's size before the call.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct MemoryStatus
    {
        public uint Size;
        public uint MemoryLoad;
        public ulong TotalPhysical;
        public ulong AvailPhysical;
        public ulong TotalPageFile;
        public ulong AvailPageFile;
        public ulong TotalVirtual;
        public ulong AvailVirtual;
        public ulong AvailExtendedVirtual;
    }

    [DllImport("kernel32.dll", SetLastError = true)]
    [return: MarshalAs(UnmanagedType.Bool)]
    internal static extern bool GlobalMemoryStatusEx(ref MemoryStatus buffer);
}
