using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace Windows.Win32.Graphics.Direct3D11;

/// <include file='ID3D11DeviceChild.xml' path='doc/member[@name="ID3D11DeviceChild"]/*' />
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.InteropServices.GuidAttribute("1841E5C8-16B0-489B-BCC8-44CFB0D5DEAE")]
public unsafe interface ID3D11DeviceChild
{
    /// <include file='ID3D11DeviceChild.xml' path='doc/member[@name="ID3D11DeviceChild.GetDevice"]/*' />
    [PreserveSig]
    void GetDevice(out ID3D11Device ppDevice);

    /// <include file='ID3D11DeviceChild.xml' path='doc/member[@name="ID3D11DeviceChild.GetPrivateData"]/*' />
    void GetPrivateData(Guid* guid, ref uint pDataSize, [Optional] void* pData);

    /// <include file='ID3D11DeviceChild.xml' path='doc/member[@name="ID3D11DeviceChild.SetPrivateData"]/*' />
    void SetPrivateData(Guid* guid, uint DataSize, [Optional] void* pData);

    /// <include file='ID3D11DeviceChild.xml' path='doc/member[@name="ID3D11DeviceChild.SetPrivateDataInterface"]/*' />
    void SetPrivateDataInterface(Guid* guid, [Optional, MarshalAs(UnmanagedType.IUnknown)] object pData);
}
