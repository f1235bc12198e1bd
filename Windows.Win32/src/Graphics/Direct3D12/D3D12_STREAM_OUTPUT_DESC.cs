using System.CodeDom.Compiler;

namespace Windows.Win32.Graphics.Direct3D12;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public struct D3D12_STREAM_OUTPUT_DESC
{
    public unsafe D3D12_SO_DECLARATION_ENTRY* pSODeclaration;
    public uint NumEntries;
    public unsafe uint* pBufferStrides;
    public uint NumStrides;
    public uint RasterizedStream;
}
