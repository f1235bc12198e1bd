using System.Runtime.InteropServices;

namespace IXVEZA;

/// <summary>Win32 RECT as GetWindowRect fills it, in screen pixels.</summary>
[StructLayout(LayoutKind.Sequential)]
internal struct NativeRect
{
    public int Left;
    public int Top;
    public int Right;
    public int Bottom;
}
