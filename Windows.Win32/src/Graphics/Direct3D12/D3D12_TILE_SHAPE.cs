using System.CodeDom.Compiler;

namespace Windows.Win32.Graphics.Direct3D12;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public struct D3D12_TILE_SHAPE
{
    public uint WidthInTexels;
    public uint HeightInTexels;
    public uint DepthInTexels;
}
