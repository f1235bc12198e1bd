using System.CodeDom.Compiler;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public struct MFVIDEOFORMAT
{
    public uint dwSize;
    public MFVideoInfo videoInfo;
    public global::System.Guid guidFormat;
    public MFVideoCompressedInfo compressedInfo;
    public MFVideoSurfaceInfo surfaceInfo;
}
