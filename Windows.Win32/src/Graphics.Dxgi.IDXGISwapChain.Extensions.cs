/*
 * Extension methods on IDXGISwapChain that pin Guid references, byte spans and structs with fixed
 * and forward pointers to the interface's same-named members. GetBuffer pairs an index passed by
 * value with a pinned riid. ResizeTarget passes a mode description by reference without copying
 * it. The parameterless GetFullscreenState passes null for both of its outputs. No state is kept
 * between calls and no order is imposed.
 */
namespace Windows.Win32;

            /// <summary>Contains extension methods for <see cref="Windows.Win32.Graphics.Dxgi.IDXGISwapChain"/>.</summary>
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
            public static unsafe class Graphics_Dxgi_IDXGISwapChain_Extensions
            {
            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgiobject-setprivatedata">IDXGISwapChain::SetPrivateData</see>.</summary>
            [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
            public static void SetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGISwapChain @this, in global::System.Guid Name, global::System.ReadOnlySpan<byte> pData)
            {
                // An empty span pins to a null pointer. Otherwise the first byte's address is
                // passed, with pData.Length as the size; for example, 16 bytes pass as 16.
                fixed (void* _pData = &pData.GetPinnableReference())
                {
                    fixed (global::System.Guid* _Name = &Name)
                    {
                        @this.SetPrivateData(_Name, unchecked((uint)pData.Length), _pData);
                    }
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgiobject-setprivatedatainterface">IDXGISwapChain::SetPrivateDataInterface</see>.</summary>
            public static void SetPrivateDataInterface(this global::Windows.Win32.Graphics.Dxgi.IDXGISwapChain @this, in global::System.Guid Name, [global::System.Runtime.InteropServices.Optional] object pUnknown)
            {
                // The in Guid must be pinned before its address is taken. The optional object is
                // forwarded as is.
                fixed (global::System.Guid* _Name = &Name)
                {
                    @this.SetPrivateDataInterface(_Name, pUnknown);
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgiobject-getprivatedata">IDXGISwapChain::GetPrivateData</see>.</summary>
            public static void GetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGISwapChain @this, in global::System.Guid Name, ref uint pDataSize, global::System.Span<byte> pData)
            {
                // pDataSize is the only size the callee sees, and it may be updated through the
                // ref. Keep it within pData.Length, which is not forwarded.
                fixed (void* _pData = &pData.GetPinnableReference())
                {
                    fixed (global::System.Guid* _Name = &Name)
                    {
                        @this.GetPrivateData(_Name, ref pDataSize, _pData);
                    }
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgiobject-getparent">IDXGISwapChain::GetParent</see>.</summary>
            public static void GetParent(this global::Windows.Win32.Graphics.Dxgi.IDXGISwapChain @this, in global::System.Guid riid, out object ppParent)
            {
                // riid is pinned for the call only. The parent comes back through the forwarded
                // out parameter.
                fixed (global::System.Guid* _riid = &riid)
                {
                    @this.GetParent(_riid, out ppParent);
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgiswapchain-getdevice">IDXGISwapChain::GetDevice</see>.</summary>
            public static void GetDevice(this global::Windows.Win32.Graphics.Dxgi.IDXGISwapChain @this, in global::System.Guid riid, out object ppDevice)
            {
                // As with GetParent, a pinned riid goes in and a device object comes out.
                fixed (global::System.Guid* _riid = &riid)
                {
                    @this.GetDevice(_riid, out ppDevice);
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgiswapchain-getbuffer">IDXGISwapChain::GetBuffer</see>.</summary>
            public static void GetBuffer(this global::Windows.Win32.Graphics.Dxgi.IDXGISwapChain @this, uint Buffer, in global::System.Guid riid, out object ppSurface)
            {
                // The buffer index is passed by value. Only riid needs pinning, and the surface
                // object returns through the forwarded out parameter.
                fixed (global::System.Guid* _riid = &riid)
                {
                    @this.GetBuffer(Buffer, _riid, out ppSurface);
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgiswapchain-getfullscreenstate">IDXGISwapChain::GetFullscreenState</see>.</summary>
            public static void GetFullscreenState(this global::Windows.Win32.Graphics.Dxgi.IDXGISwapChain @this)
            {
                // Both output pointers are null, so nothing is written back and this overload
                // returns no fullscreen state to its caller.
                @this.GetFullscreenState(null, null);
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgiswapchain-resizetarget">IDXGISwapChain::ResizeTarget</see>.</summary>
            public static void ResizeTarget(this global::Windows.Win32.Graphics.Dxgi.IDXGISwapChain @this, in global::Windows.Win32.Graphics.Dxgi.Common.DXGI_MODE_DESC pNewTargetParameters)
            {
                // The new target description is an in reference. Pinning gives the callee a
                // pointer to the caller's struct without copying it.
                fixed (global::Windows.Win32.Graphics.Dxgi.Common.DXGI_MODE_DESC* _pNewTargetParameters = &pNewTargetParameters)
                {
                    @this.ResizeTarget(_pNewTargetParameters);
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgiswapchain-getframestatistics">IDXGISwapChain::GetFrameStatistics</see>.</summary>
            public static void GetFrameStatistics(this global::Windows.Win32.Graphics.Dxgi.IDXGISwapChain @this, out global::Windows.Win32.Graphics.Dxgi.DXGI_FRAME_STATISTICS pStats)
            {
                // Statistics are written directly into the caller's out variable through the
                // pinned pointer.
                fixed (global::Windows.Win32.Graphics.Dxgi.DXGI_FRAME_STATISTICS* _pStats = &pStats)
                {
                    @this.GetFrameStatistics(_pStats);
                }
            }
    }
