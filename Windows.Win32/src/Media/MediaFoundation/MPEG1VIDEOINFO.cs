using System.CodeDom.Compiler;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public struct MPEG1VIDEOINFO
{
    public VIDEOINFOHEADER hdr;
    public uint dwStartTimeCode;
    public uint cbSequenceHeader;
    public __byte_1 bSequenceHeader;
}
