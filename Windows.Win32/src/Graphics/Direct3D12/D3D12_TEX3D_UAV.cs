using System.CodeDom.Compiler;

namespace Windows.Win32.Graphics.Direct3D12;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public struct D3D12_TEX3D_UAV
{
    public uint MipSlice;
    public uint FirstWSlice;
    public uint WSize;
}
