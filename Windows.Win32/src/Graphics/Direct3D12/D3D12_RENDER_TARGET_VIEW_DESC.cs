using System.CodeDom.Compiler;
using System.Runtime.InteropServices;

using Windows.Win32.Graphics.Dxgi.Common;

namespace Windows.Win32.Graphics.Direct3D12;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public struct D3D12_RENDER_TARGET_VIEW_DESC
{
    public DXGI_FORMAT Format;
    public D3D12_RTV_DIMENSION ViewDimension;
    public _Anonymous_e__Union Anonymous;

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    [StructLayout(LayoutKind.Explicit)]
    public struct _Anonymous_e__Union
    {
        [FieldOffset(0)]
        public D3D12_BUFFER_RTV Buffer;
        [FieldOffset(0)]
        public D3D12_TEX1D_RTV Texture1D;
        [FieldOffset(0)]
        public D3D12_TEX1D_ARRAY_RTV Texture1DArray;
        [FieldOffset(0)]
        public D3D12_TEX2D_RTV Texture2D;
        [FieldOffset(0)]
        public D3D12_TEX2D_ARRAY_RTV Texture2DArray;
        [FieldOffset(0)]
        public D3D12_TEX2DMS_RTV Texture2DMS;
        [FieldOffset(0)]
        public D3D12_TEX2DMS_ARRAY_RTV Texture2DMSArray;
        [FieldOffset(0)]
        public D3D12_TEX3D_RTV Texture3D;
    }
}
