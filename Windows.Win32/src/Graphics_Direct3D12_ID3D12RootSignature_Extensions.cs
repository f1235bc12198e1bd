using System;
using System.CodeDom.Compiler;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Direct3D;
using Windows.Win32.Graphics.Direct3D12;
using Windows.Win32.Graphics.Dxgi;
using Windows.Win32.Graphics.Dxgi.Common;
using Windows.Win32.System.Ole;
using Windows.Win32.System.Performance;

namespace Windows.Win32
{
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public static unsafe class Graphics_Direct3D12_ID3D12RootSignature_Extensions
    {
        public static unsafe void GetPrivateData(this global::Windows.Win32.Graphics.Direct3D12.ID3D12RootSignature @this, in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData
        )
        {
            fixed (global::System.Guid* pguid = &guid)
            fixed (byte* __pData_localPinned = &pData.GetPinnableReference())
            {
                ((global::Windows.Win32.Graphics.Direct3D12.ID3D12RootSignature)@this).GetPrivateData(pguid, ref pDataSize, __pData_localPinned
                );
                return  ;
            }
        }

        [OverloadResolutionPriority(1)]
        public static unsafe void SetPrivateData(this global::Windows.Win32.Graphics.Direct3D12.ID3D12RootSignature @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData
        )
        {
            fixed (global::System.Guid* pguid = &guid)
            fixed (byte* __pData_localPinned = &pData.GetPinnableReference())
            {
                ((global::Windows.Win32.Graphics.Direct3D12.ID3D12RootSignature)@this).SetPrivateData(pguid, (uint)(pData.Length), __pData_localPinned
                );
                return  ;
            }
        }

        public static unsafe void SetPrivateDataInterface(this global::Windows.Win32.Graphics.Direct3D12.ID3D12RootSignature @this, in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] object pData
        )
        {
            fixed (global::System.Guid* pguid = &guid)
            {
                ((global::Windows.Win32.Graphics.Direct3D12.ID3D12RootSignature)@this).SetPrivateDataInterface(pguid, pData
                );
                return  ;
            }
        }

        public static unsafe void SetName(this global::Windows.Win32.Graphics.Direct3D12.ID3D12RootSignature @this, global::System.String Name
        )
        {
            fixed (char* __Name_localPinned = Name)
            {
                ((global::Windows.Win32.Graphics.Direct3D12.ID3D12RootSignature)@this).SetName((global::Windows.Win32.Foundation.PCWSTR)(__Name_localPinned)
                );
                return  ;
            }
        }

        public static unsafe void GetDevice(this global::Windows.Win32.Graphics.Direct3D12.ID3D12RootSignature @this, in global::System.Guid riid, out void* ppvDevice
        )
        {
            fixed (void** __ppvDevice_localPinned = &ppvDevice)
            fixed (global::System.Guid* priid = &riid)
            {
                ((global::Windows.Win32.Graphics.Direct3D12.ID3D12RootSignature)@this).GetDevice(priid, __ppvDevice_localPinned
                );
                return  ;
            }
        }

        [OverloadResolutionPriority(1)]
        public static unsafe void GetDevice(this global::Windows.Win32.Graphics.Direct3D12.ID3D12RootSignature @this, in global::System.Guid riid
        )
        {
            fixed (global::System.Guid* priid = &riid)
            {
                ((global::Windows.Win32.Graphics.Direct3D12.ID3D12RootSignature)@this).GetDevice(priid, null
                );
                return  ;
            }
        }
    }
}
