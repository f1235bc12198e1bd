using System.CodeDom.Compiler;

namespace Windows.Win32.System.Com.StructuredStorage;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public struct CAUB
{
    public uint cElems;
    public unsafe byte* pElems;
}
