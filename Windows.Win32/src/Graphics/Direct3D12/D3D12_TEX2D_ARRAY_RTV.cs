using System.CodeDom.Compiler;

namespace Windows.Win32.Graphics.Direct3D12;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public struct D3D12_TEX2D_ARRAY_RTV
{
    public uint MipSlice;
    public uint FirstArraySlice;
    public uint ArraySize;
    public uint PlaneSlice;
}
