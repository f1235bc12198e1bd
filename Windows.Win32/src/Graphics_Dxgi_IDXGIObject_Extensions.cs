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
    public static unsafe class Graphics_Dxgi_IDXGIObject_Extensions
    {
        [OverloadResolutionPriority(1)]
        public static unsafe void SetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGIObject @this, in global::System.Guid Name, global::System.ReadOnlySpan<byte> pData
        )
        {
            fixed (global::System.Guid* pName = &Name)
            fixed (byte* __pData_localPinned = &pData.GetPinnableReference())
            {
                ((global::Windows.Win32.Graphics.Dxgi.IDXGIObject)@this).SetPrivateData(pName, (uint)(pData.Length), __pData_localPinned
                );
                return  ;
            }
        }

        public static unsafe void SetPrivateDataInterface(this global::Windows.Win32.Graphics.Dxgi.IDXGIObject @this, in global::System.Guid Name, [global::System.Runtime.InteropServices.Optional] object pUnknown
        )
        {
            fixed (global::System.Guid* pName = &Name)
            {
                ((global::Windows.Win32.Graphics.Dxgi.IDXGIObject)@this).SetPrivateDataInterface(pName, pUnknown
                );
                return  ;
            }
        }

        public static unsafe void GetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGIObject @this, in global::System.Guid Name, ref uint pDataSize, global::System.Span<byte> pData
        )
        {
            fixed (global::System.Guid* pName = &Name)
            fixed (byte* ppData = &pData.GetPinnableReference())
            {
                ((global::Windows.Win32.Graphics.Dxgi.IDXGIObject)@this).GetPrivateData(pName, ref pDataSize, ppData
                );
                return  ;
            }
        }

        public static unsafe void GetParent(this global::Windows.Win32.Graphics.Dxgi.IDXGIObject @this, in global::System.Guid riid, out object ppParent
        )
        {
            fixed (global::System.Guid* priid = &riid)
            {
                ((global::Windows.Win32.Graphics.Dxgi.IDXGIObject)@this).GetParent(priid, out ppParent
                );
                return  ;
            }
        }
    }
}
