using System.CodeDom.Compiler;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public struct MFVideoCompressedInfo
{
    public long AvgBitrate;
    public long AvgBitErrorRate;
    public uint MaxKeyFrameSpacing;
}
