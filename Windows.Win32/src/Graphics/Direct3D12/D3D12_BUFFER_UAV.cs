using System.CodeDom.Compiler;

namespace Windows.Win32.Graphics.Direct3D12;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public struct D3D12_BUFFER_UAV
{
    public ulong FirstElement;
    public uint NumElements;
    public uint StructureByteStride;
    public ulong CounterOffsetInBytes;
    public D3D12_BUFFER_UAV_FLAGS Flags;
}
