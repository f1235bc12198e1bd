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
    public static unsafe class Graphics_Dxgi_IDXGIOutput1_Extensions
    {
        [OverloadResolutionPriority(1)]
        public static unsafe void SetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput1 @this, in global::System.Guid Name, global::System.ReadOnlySpan<byte> pData
        )
        {
            fixed (global::System.Guid* pName = &Name)
            fixed (byte* __pData_localPinned = &pData.GetPinnableReference())
            {
                ((global::Windows.Win32.Graphics.Dxgi.IDXGIOutput1)@this).SetPrivateData(pName, (uint)(pData.Length), __pData_localPinned
                );
                return  ;
            }
        }

        public static unsafe void SetPrivateDataInterface(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput1 @this, in global::System.Guid Name, [global::System.Runtime.InteropServices.Optional] object pUnknown
        )
        {
            fixed (global::System.Guid* pName = &Name)
            {
                ((global::Windows.Win32.Graphics.Dxgi.IDXGIOutput1)@this).SetPrivateDataInterface(pName, pUnknown
                );
                return  ;
            }
        }

        public static unsafe void GetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput1 @this, in global::System.Guid Name, ref uint pDataSize, global::System.Span<byte> pData
        )
        {
            fixed (global::System.Guid* pName = &Name)
            fixed (byte* ppData = &pData.GetPinnableReference())
            {
                ((global::Windows.Win32.Graphics.Dxgi.IDXGIOutput1)@this).GetPrivateData(pName, ref pDataSize, ppData
                );
                return  ;
            }
        }

        public static unsafe void GetParent(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput1 @this, in global::System.Guid riid, out object ppParent
        )
        {
            fixed (global::System.Guid* priid = &riid)
            {
                ((global::Windows.Win32.Graphics.Dxgi.IDXGIOutput1)@this).GetParent(priid, out ppParent
                );
                return  ;
            }
        }

        public static unsafe void GetDisplayModeList(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput1 @this, global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT EnumFormat, global::Windows.Win32.Graphics.Dxgi.DXGI_ENUM_MODES Flags, ref uint pNumModes, [global::System.Runtime.InteropServices.Optional] global::System.Span<global::Windows.Win32.Graphics.Dxgi.Common.DXGI_MODE_DESC> pDesc
        )
        {
            fixed (global::Windows.Win32.Graphics.Dxgi.Common.DXGI_MODE_DESC* ppDesc = &pDesc.GetPinnableReference())
            {
                ((global::Windows.Win32.Graphics.Dxgi.IDXGIOutput1)@this).GetDisplayModeList(EnumFormat, Flags, ref pNumModes, ppDesc
                );
                return  ;
            }
        }

        public static unsafe void FindClosestMatchingMode(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput1 @this, in global::Windows.Win32.Graphics.Dxgi.Common.DXGI_MODE_DESC pModeToMatch, out global::Windows.Win32.Graphics.Dxgi.Common.DXGI_MODE_DESC pClosestMatch, [global::System.Runtime.InteropServices.Optional]object pConcernedDevice)
        {
            fixed (global::Windows.Win32.Graphics.Dxgi.Common.DXGI_MODE_DESC* ppClosestMatch = &pClosestMatch)
            fixed (global::Windows.Win32.Graphics.Dxgi.Common.DXGI_MODE_DESC* ppModeToMatch = &pModeToMatch)
            {
                ((global::Windows.Win32.Graphics.Dxgi.IDXGIOutput1)@this).FindClosestMatchingMode(ppModeToMatch, ppClosestMatch, pConcernedDevice
                );
            }
        }

        public static unsafe void GetGammaControlCapabilities(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput1 @this, out global::Windows.Win32.Graphics.Dxgi.Common.DXGI_GAMMA_CONTROL_CAPABILITIES pGammaCaps
        )
        {
            fixed (global::Windows.Win32.Graphics.Dxgi.Common.DXGI_GAMMA_CONTROL_CAPABILITIES* __pGammaCaps_localPinned = &pGammaCaps)
            {
                ((global::Windows.Win32.Graphics.Dxgi.IDXGIOutput1)@this).GetGammaControlCapabilities(__pGammaCaps_localPinned
                );
                return  ;
            }
        }

        public static unsafe void SetGammaControl(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput1 @this, in global::Windows.Win32.Graphics.Dxgi.Common.DXGI_GAMMA_CONTROL pArray
        )
        {
            fixed (global::Windows.Win32.Graphics.Dxgi.Common.DXGI_GAMMA_CONTROL* ppArray = &pArray)
            {
                ((global::Windows.Win32.Graphics.Dxgi.IDXGIOutput1)@this).SetGammaControl(ppArray
                );
                return  ;
            }
        }

        public static unsafe void GetGammaControl(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput1 @this, out global::Windows.Win32.Graphics.Dxgi.Common.DXGI_GAMMA_CONTROL pArray
        )
        {
            fixed (global::Windows.Win32.Graphics.Dxgi.Common.DXGI_GAMMA_CONTROL* __pArray_localPinned = &pArray)
            {
                ((global::Windows.Win32.Graphics.Dxgi.IDXGIOutput1)@this).GetGammaControl(__pArray_localPinned
                );
                return  ;
            }
        }

        public static unsafe void GetFrameStatistics(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput1 @this, out global::Windows.Win32.Graphics.Dxgi.DXGI_FRAME_STATISTICS pStats)
        {
            fixed (global::Windows.Win32.Graphics.Dxgi.DXGI_FRAME_STATISTICS* __pStats_localPinned = &pStats)
            {
                ((global::Windows.Win32.Graphics.Dxgi.IDXGIOutput1)@this).GetFrameStatistics(__pStats_localPinned
                );
                return  ;
            }
        }

        public static unsafe void GetDisplayModeList1(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput1 @this, global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT EnumFormat, global::Windows.Win32.Graphics.Dxgi.DXGI_ENUM_MODES Flags, ref uint pNumModes, [global::System.Runtime.InteropServices.Optional] global::System.Span<global::Windows.Win32.Graphics.Dxgi.DXGI_MODE_DESC1> pDesc
        )
        {
            fixed (global::Windows.Win32.Graphics.Dxgi.DXGI_MODE_DESC1* ppDesc = &pDesc.GetPinnableReference())
            {
                ((global::Windows.Win32.Graphics.Dxgi.IDXGIOutput1)@this).GetDisplayModeList1(EnumFormat, Flags, ref pNumModes, ppDesc
                );
                return  ;
            }
        }

        public static unsafe void FindClosestMatchingMode1(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput1 @this, in global::Windows.Win32.Graphics.Dxgi.DXGI_MODE_DESC1 pModeToMatch, out global::Windows.Win32.Graphics.Dxgi.DXGI_MODE_DESC1 pClosestMatch, [global::System.Runtime.InteropServices.Optional]object pConcernedDevice)
        {
            fixed (global::Windows.Win32.Graphics.Dxgi.DXGI_MODE_DESC1* ppClosestMatch = &pClosestMatch)
            fixed (global::Windows.Win32.Graphics.Dxgi.DXGI_MODE_DESC1* ppModeToMatch = &pModeToMatch)
            {
                ((global::Windows.Win32.Graphics.Dxgi.IDXGIOutput1)@this).FindClosestMatchingMode1(ppModeToMatch, ppClosestMatch, pConcernedDevice
                );
            }
        }
    }
}
