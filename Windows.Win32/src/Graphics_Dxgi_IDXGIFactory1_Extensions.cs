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
    public static unsafe class Graphics_Dxgi_IDXGIFactory1_Extensions
    {
        [OverloadResolutionPriority(1)]
        public static unsafe void SetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory1 @this, in global::System.Guid Name, global::System.ReadOnlySpan<byte> pData
        )
        {
            fixed (global::System.Guid* pName = &Name)
            fixed (byte* __pData_localPinned = &pData.GetPinnableReference())
            {
                ((global::Windows.Win32.Graphics.Dxgi.IDXGIFactory1)@this).SetPrivateData(pName, (uint)(pData.Length), __pData_localPinned
                );
                return  ;
            }
        }

        public static unsafe void SetPrivateDataInterface(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory1 @this, in global::System.Guid Name, [global::System.Runtime.InteropServices.Optional] object pUnknown
        )
        {
            fixed (global::System.Guid* pName = &Name)
            {
                ((global::Windows.Win32.Graphics.Dxgi.IDXGIFactory1)@this).SetPrivateDataInterface(pName, pUnknown
                );
                return  ;
            }
        }

        public static unsafe void GetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory1 @this, in global::System.Guid Name, ref uint pDataSize, global::System.Span<byte> pData
        )
        {
            fixed (global::System.Guid* pName = &Name)
            fixed (byte* ppData = &pData.GetPinnableReference())
            {
                ((global::Windows.Win32.Graphics.Dxgi.IDXGIFactory1)@this).GetPrivateData(pName, ref pDataSize, ppData
                );
                return  ;
            }
        }

        public static unsafe void GetParent(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory1 @this, in global::System.Guid riid, out object ppParent
        )
        {
            fixed (global::System.Guid* priid = &riid)
            {
                ((global::Windows.Win32.Graphics.Dxgi.IDXGIFactory1)@this).GetParent(priid, out ppParent
                );
                return  ;
            }
        }

        public static unsafe void GetWindowAssociation(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory1 @this, out global::Windows.Win32.Foundation.HWND pWindowHandle
        )
        {
            fixed (global::Windows.Win32.Foundation.HWND* __pWindowHandle_localPinned = &pWindowHandle)
            {
                ((global::Windows.Win32.Graphics.Dxgi.IDXGIFactory1)@this).GetWindowAssociation(__pWindowHandle_localPinned
                );
                return  ;
            }
        }

        public static unsafe global::Windows.Win32.Foundation.HRESULT CreateSwapChain(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory1 @this, object pDevice, in global::Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC pDesc, out global::Windows.Win32.Graphics.Dxgi.IDXGISwapChain ppSwapChain)
        {
            fixed (global::Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC* ppDesc = &pDesc)
            {
                return ((global::Windows.Win32.Graphics.Dxgi.IDXGIFactory1)@this).CreateSwapChain(pDevice, ppDesc, out ppSwapChain
                );
            }
        }

        public static unsafe void CreateSoftwareAdapter(this global::Windows.Win32.Graphics.Dxgi.IDXGIFactory1 @this, SafeHandle Module, out global::Windows.Win32.Graphics.Dxgi.IDXGIAdapter ppAdapter)
        {
            bool HModuleAddRefOnLocalPinned = false;
            try
            {
                global::Windows.Win32.Foundation.HMODULE __Module_localPinned;
                if (Module != null)
                {
                    Module.DangerousAddRef(ref HModuleAddRefOnLocalPinned);
                    __Module_localPinned = (global::Windows.Win32.Foundation.HMODULE)Module.DangerousGetHandle();
                }
                else
                {
                    throw new global::System.ArgumentNullException(nameof(Module));
                }
                ((global::Windows.Win32.Graphics.Dxgi.IDXGIFactory1)@this).CreateSoftwareAdapter(__Module_localPinned
                    , out ppAdapter);
                return  ;
            }
            finally
            {
                if (HModuleAddRefOnLocalPinned)
                {
                    Module.DangerousRelease();
                }
            }

        }
    }
}
