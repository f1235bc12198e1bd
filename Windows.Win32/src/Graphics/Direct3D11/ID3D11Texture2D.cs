using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.Graphics.Direct3D11;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("6F15AAF2-D208-4E89-9AB4-489535D34F9C")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows6.1")]
public interface ID3D11Texture2D : ID3D11Resource
{
    [PreserveSig]
    void GetDevice(out ID3D11Device ppDevice);

    unsafe void GetPrivateData(
        global::System.Guid* guid,
        ref uint pDataSize,
        [global::System.Runtime.InteropServices.Optional] void* pData);

    unsafe void SetPrivateData(
        global::System.Guid* guid,
        uint DataSize,
        [global::System.Runtime.InteropServices.Optional] void* pData);

    unsafe void SetPrivateDataInterface(
        global::System.Guid* guid,
        [global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] global::System.Object? pData);

    [PreserveSig]
    unsafe void GetType(D3D11_RESOURCE_DIMENSION* pResourceDimension);

    [PreserveSig]
    void SetEvictionPriority(uint EvictionPriority);

    [PreserveSig]
    uint GetEvictionPriority();

    [PreserveSig]
    unsafe void GetDesc(D3D11_TEXTURE2D_DESC* pDesc);
}
