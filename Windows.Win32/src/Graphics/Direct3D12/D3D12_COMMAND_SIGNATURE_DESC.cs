using System.CodeDom.Compiler;

namespace Windows.Win32.Graphics.Direct3D12;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public struct D3D12_COMMAND_SIGNATURE_DESC
{
    public uint ByteStride;
    public uint NumArgumentDescs;
    public unsafe D3D12_INDIRECT_ARGUMENT_DESC* pArgumentDescs;
    public uint NodeMask;
}
