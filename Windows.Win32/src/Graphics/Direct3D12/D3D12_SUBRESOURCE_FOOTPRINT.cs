using System.CodeDom.Compiler;

using Windows.Win32.Graphics.Dxgi.Common;

namespace Windows.Win32.Graphics.Direct3D12;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public struct D3D12_SUBRESOURCE_FOOTPRINT
{
    public DXGI_FORMAT Format;
    public uint Width;
    public uint Height;
    public uint Depth;
    public uint RowPitch;
}
