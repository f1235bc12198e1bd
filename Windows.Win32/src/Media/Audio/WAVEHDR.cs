using System.CodeDom.Compiler;
using System.Runtime.InteropServices;

using Windows.Win32.Foundation;

namespace Windows.Win32.Media.Audio;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct WAVEHDR
{
    public PSTR lpData;
    public uint dwBufferLength;
    public uint dwBytesRecorded;
    public nuint dwUser;
    public uint dwFlags;
    public uint dwLoops;
    public unsafe WAVEHDR* lpNext;
    public nuint reserved;
}
