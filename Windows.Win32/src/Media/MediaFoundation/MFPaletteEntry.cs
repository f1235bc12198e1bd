using System.CodeDom.Compiler;
using System.Runtime.InteropServices;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
[StructLayout(LayoutKind.Explicit)]
public struct MFPaletteEntry
{
    [FieldOffset(0)]
    public MFARGB ARGB;
    [FieldOffset(0)]
    public MFAYUVSample AYCbCr;
}
