using System.CodeDom.Compiler;
using System.Runtime.InteropServices;

using Windows.Win32.Graphics.Dxgi.Common;

namespace Windows.Win32.Graphics.Direct3D12;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public struct D3D12_DEPTH_STENCIL_VIEW_DESC
{
    public DXGI_FORMAT Format;
    public D3D12_DSV_DIMENSION ViewDimension;
    public D3D12_DSV_FLAGS Flags;
    public _Anonymous_e__Union Anonymous;

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    [StructLayout(LayoutKind.Explicit)]
    public struct _Anonymous_e__Union
    {
        [FieldOffset(0)]
        public D3D12_TEX1D_DSV Texture1D;
        [FieldOffset(0)]
        public D3D12_TEX1D_ARRAY_DSV Texture1DArray;
        [FieldOffset(0)]
        public D3D12_TEX2D_DSV Texture2D;
        [FieldOffset(0)]
        public D3D12_TEX2D_ARRAY_DSV Texture2DArray;
        [FieldOffset(0)]
        public D3D12_TEX2DMS_DSV Texture2DMS;
        [FieldOffset(0)]
        public D3D12_TEX2DMS_ARRAY_DSV Texture2DMSArray;
    }
}
