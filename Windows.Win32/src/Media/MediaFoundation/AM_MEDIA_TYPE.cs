using System.CodeDom.Compiler;

using Windows.Win32.Foundation;
using Windows.Win32.System.Com;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public struct AM_MEDIA_TYPE
{
    public global::System.Guid majortype;
    public global::System.Guid subtype;
    public BOOL bFixedSizeSamples;
    public BOOL bTemporalCompression;
    public uint lSampleSize;
    public global::System.Guid formattype;
    public unsafe IUnknown* pUnk;
    public uint cbFormat;
    public unsafe byte* pbFormat;
}
