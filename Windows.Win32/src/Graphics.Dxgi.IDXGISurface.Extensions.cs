/*
 * Extension methods on IDXGISurface that pin Guid references, byte spans and out structs with
 * fixed and pass the resulting pointers to the interface's same-named members, one call each. Map
 * is the only surface-specific entry point; the rest follow the shared private-data, parent and
 * device pattern. No state is kept between calls.
 */
namespace Windows.Win32;

            /// <summary>Contains extension methods for <see cref="Windows.Win32.Graphics.Dxgi.IDXGISurface"/>.</summary>
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
            public static unsafe class Graphics_Dxgi_IDXGISurface_Extensions
            {
            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgiobject-setprivatedata">IDXGISurface::SetPrivateData</see>.</summary>
            [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
            public static void SetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGISurface @this, in global::System.Guid Name, global::System.ReadOnlySpan<byte> pData)
            {
                // An empty span pins to a null pointer. pData.Length, cast to uint, is the size
                // passed below; for example, 32 bytes pass as 32.
                fixed (void* _pData = &pData.GetPinnableReference())
                {
                    fixed (global::System.Guid* _Name = &Name)
                    {
                        @this.SetPrivateData(_Name, unchecked((uint)pData.Length), _pData);
                    }
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgiobject-setprivatedatainterface">IDXGISurface::SetPrivateDataInterface</see>.</summary>
            public static void SetPrivateDataInterface(this global::Windows.Win32.Graphics.Dxgi.IDXGISurface @this, in global::System.Guid Name, [global::System.Runtime.InteropServices.Optional] object pUnknown)
            {
                // The in Guid is pinned so its address can be taken. The optional object is
                // forwarded unchanged.
                fixed (global::System.Guid* _Name = &Name)
                {
                    @this.SetPrivateDataInterface(_Name, pUnknown);
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgiobject-getprivatedata">IDXGISurface::GetPrivateData</see>.</summary>
            public static void GetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGISurface @this, in global::System.Guid Name, ref uint pDataSize, global::System.Span<byte> pData)
            {
                // The callee reads and may rewrite pDataSize through the ref. The span's length is
                // not forwarded, so pDataSize should not exceed it.
                fixed (void* _pData = &pData.GetPinnableReference())
                {
                    fixed (global::System.Guid* _Name = &Name)
                    {
                        @this.GetPrivateData(_Name, ref pDataSize, _pData);
                    }
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgiobject-getparent">IDXGISurface::GetParent</see>.</summary>
            public static void GetParent(this global::Windows.Win32.Graphics.Dxgi.IDXGISurface @this, in global::System.Guid riid, out object ppParent)
            {
                // riid stays pinned only for the call. The parent object returns through the
                // forwarded out parameter.
                fixed (global::System.Guid* _riid = &riid)
                {
                    @this.GetParent(_riid, out ppParent);
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgiresource-getdevice">IDXGISurface::GetDevice</see>.</summary>
            public static void GetDevice(this global::Windows.Win32.Graphics.Dxgi.IDXGISurface @this, in global::System.Guid riid, out object ppDevice)
            {
                // Uses the same pattern for the device lookup: a pinned riid goes in and an object
                // comes out.
                fixed (global::System.Guid* _riid = &riid)
                {
                    @this.GetDevice(_riid, out ppDevice);
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgisurface-map">IDXGISurface::Map</see>.</summary>
            public static void Map(this global::Windows.Win32.Graphics.Dxgi.IDXGISurface @this, out global::Windows.Win32.Graphics.Dxgi.DXGI_MAPPED_RECT pLockedRect, global::Windows.Win32.Graphics.Dxgi.DXGI_MAP_FLAGS MapFlags)
            {
                // The mapped-rect description is written into the caller's out variable through
                // this pinned address. MapFlags is passed by value.
                fixed (global::Windows.Win32.Graphics.Dxgi.DXGI_MAPPED_RECT* _pLockedRect = &pLockedRect)
                {
                    @this.Map(_pLockedRect, MapFlags);
                }
            }
    }
