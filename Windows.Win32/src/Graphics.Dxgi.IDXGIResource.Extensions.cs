/*
 * Extension methods on IDXGIResource that convert Guid references, spans and out values into the
 * pointer arguments of the interface's own members. Each method pins its arguments with fixed for
 * the length of one call and forwards it. GetSharedHandle differs: it receives a raw HANDLE into a
 * stack local and then wraps that value in a SafeFileHandle that does not own it. Nothing is
 * stored between calls.
 */
namespace Windows.Win32;

            /// <summary>Contains extension methods for <see cref="Windows.Win32.Graphics.Dxgi.IDXGIResource"/>.</summary>
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
            public static unsafe class Graphics_Dxgi_IDXGIResource_Extensions
            {
            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgiobject-setprivatedata">IDXGIResource::SetPrivateData</see>.</summary>
            [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
            public static void SetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGIResource @this, in global::System.Guid Name, global::System.ReadOnlySpan<byte> pData)
            {
                // An empty span pins to a null pointer. Otherwise the native side gets the address
                // of the first byte, and pData.Length becomes the size argument.
                fixed (void* _pData = &pData.GetPinnableReference())
                {
                    fixed (global::System.Guid* _Name = &Name)
                    {
                        // The non-negative int length converts to uint unchanged; for example, 8
                        // bytes pass as 8.
                        @this.SetPrivateData(_Name, unchecked((uint)pData.Length), _pData);
                    }
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgiobject-setprivatedatainterface">IDXGIResource::SetPrivateDataInterface</see>.</summary>
            public static void SetPrivateDataInterface(this global::Windows.Win32.Graphics.Dxgi.IDXGIResource @this, in global::System.Guid Name, [global::System.Runtime.InteropServices.Optional] object pUnknown)
            {
                // Pinning is needed to take the address of the in Guid. The optional object is
                // forwarded as is, including when it is null.
                fixed (global::System.Guid* _Name = &Name)
                {
                    @this.SetPrivateDataInterface(_Name, pUnknown);
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgiobject-getprivatedata">IDXGIResource::GetPrivateData</see>.</summary>
            public static void GetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGIResource @this, in global::System.Guid Name, ref uint pDataSize, global::System.Span<byte> pData)
            {
                // The callee reads and may update pDataSize through the ref. pData.Length is not
                // passed, so keep pDataSize within the buffer's length.
                fixed (void* _pData = &pData.GetPinnableReference())
                {
                    fixed (global::System.Guid* _Name = &Name)
                    {
                        @this.GetPrivateData(_Name, ref pDataSize, _pData);
                    }
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgiobject-getparent">IDXGIResource::GetParent</see>.</summary>
            public static void GetParent(this global::Windows.Win32.Graphics.Dxgi.IDXGIResource @this, in global::System.Guid riid, out object ppParent)
            {
                // riid is pinned only while GetParent runs. The result object arrives through the
                // forwarded out parameter.
                fixed (global::System.Guid* _riid = &riid)
                {
                    @this.GetParent(_riid, out ppParent);
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgiresource-getdevice">IDXGIResource::GetDevice</see>.</summary>
            public static void GetDevice(this global::Windows.Win32.Graphics.Dxgi.IDXGIResource @this, in global::System.Guid riid, out object ppDevice)
            {
                // Follows the same Guid-in, object-out pattern as GetParent, forwarded to the
                // interface's GetDevice.
                fixed (global::System.Guid* _riid = &riid)
                {
                    @this.GetDevice(_riid, out ppDevice);
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgiresource-getsharedhandle">IDXGIResource::GetSharedHandle</see>.</summary>
            public static void GetSharedHandle(this global::Windows.Win32.Graphics.Dxgi.IDXGIResource @this, out global::Microsoft.Win32.SafeHandles.SafeFileHandle pSharedHandle)
            {
                // The wrapper is created holding zero, with ownsHandle set to false, before the
                // native call. As a result, pSharedHandle is already assigned by the time the raw
                // value arrives.
                pSharedHandle = new global::Microsoft.Win32.SafeHandles.SafeFileHandle((nint)0, false);
                global::Windows.Win32.Foundation.HANDLE __pSharedHandle_native;
                // A stack local does not move, so its address is taken directly without fixed. The
                // interface member writes the raw HANDLE there.
                @this.GetSharedHandle(&__pSharedHandle_native);
                // InitHandle stores the raw value in the wrapper. Because the wrapper was created
                // as not owning, disposing it does not close that handle.
                global::System.Runtime.InteropServices.Marshal.InitHandle(pSharedHandle, (nint)__pSharedHandle_native);
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgiresource-getusage">IDXGIResource::GetUsage</see>.</summary>
            public static void GetUsage(this global::Windows.Win32.Graphics.Dxgi.IDXGIResource @this, out global::Windows.Win32.Graphics.Dxgi.DXGI_USAGE pUsage)
            {
                // The usage value is written into the caller's out variable through this pinned
                // pointer.
                fixed (global::Windows.Win32.Graphics.Dxgi.DXGI_USAGE* _pUsage = &pUsage)
                {
                    @this.GetUsage(_pUsage);
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgiresource-getevictionpriority">IDXGIResource::GetEvictionPriority</see>.</summary>
            public static void GetEvictionPriority(this global::Windows.Win32.Graphics.Dxgi.IDXGIResource @this, out global::Windows.Win32.Graphics.Dxgi.DXGI_RESOURCE_PRIORITY pEvictionPriority)
            {
                // Follows the same out pattern: the eviction priority is stored in place, with no
                // copy after the call.
                fixed (global::Windows.Win32.Graphics.Dxgi.DXGI_RESOURCE_PRIORITY* _pEvictionPriority = &pEvictionPriority)
                {
                    @this.GetEvictionPriority(_pEvictionPriority);
                }
            }
    }
