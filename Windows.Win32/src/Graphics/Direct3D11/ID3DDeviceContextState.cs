using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.Graphics.Direct3D11;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("5C1E0D8A-7C23-48F9-8C59-A92958CEFF11")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows8.0")]
public interface ID3DDeviceContextState : ID3D11DeviceChild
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
}
