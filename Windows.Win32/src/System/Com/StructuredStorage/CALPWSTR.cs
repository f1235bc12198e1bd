using System.CodeDom.Compiler;

using Windows.Win32.Foundation;

namespace Windows.Win32.System.Com.StructuredStorage;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public struct CALPWSTR
{
    public uint cElems;
    public unsafe PWSTR* pElems;
}
