/*
 * Extension methods on IDXGIOutputDuplication that turn Guid references, out structs and spans
 * into the pointer and length arguments of the interface's own members. Most of them pin their
 * arguments with fixed and forward the call. The buffer-taking methods pass the span's byte length
 * as the buffer size and reinterpret its pointer as the element type. The single-element overloads
 * of GetFrameDirtyRects and GetFrameMoveRects build a one-item byte view over the caller's out
 * struct and route through the span overloads, so both paths reach the native call the same way.
 * No state is shared and no call order is enforced here.
 */
namespace Windows.Win32;

            /// <summary>Contains extension methods for <see cref="Windows.Win32.Graphics.Dxgi.IDXGIOutputDuplication"/>.</summary>
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
            public static unsafe class Graphics_Dxgi_IDXGIOutputDuplication_Extensions
            {
            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgiobject-setprivatedata">IDXGIOutputDuplication::SetPrivateData</see>.</summary>
            [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
            public static void SetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutputDuplication @this, in global::System.Guid Name, global::System.ReadOnlySpan<byte> pData)
            {
                // Pins the data. An empty span yields a null pointer, and the span's length
                // becomes the size argument below.
                fixed (void* _pData = &pData.GetPinnableReference())
                {
                    fixed (global::System.Guid* _Name = &Name)
                    {
                        // Length is non-negative, so the unchecked uint cast preserves it; for
                        // example, a 12-byte span passes 12.
                        @this.SetPrivateData(_Name, unchecked((uint)pData.Length), _pData);
                    }
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgiobject-setprivatedatainterface">IDXGIOutputDuplication::SetPrivateDataInterface</see>.</summary>
            public static void SetPrivateDataInterface(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutputDuplication @this, in global::System.Guid Name, [global::System.Runtime.InteropServices.Optional] object pUnknown)
            {
                // The Guid is pinned because an in parameter may point into movable memory. The
                // object argument needs no pinning and may be null.
                fixed (global::System.Guid* _Name = &Name)
                {
                    @this.SetPrivateDataInterface(_Name, pUnknown);
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgiobject-getprivatedata">IDXGIOutputDuplication::GetPrivateData</see>.</summary>
            public static void GetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutputDuplication @this, in global::System.Guid Name, ref uint pDataSize, global::System.Span<byte> pData)
            {
                // pDataSize travels by ref and is the only size the callee sees. pData.Length is
                // not forwarded, so the caller must keep the two consistent.
                fixed (void* _pData = &pData.GetPinnableReference())
                {
                    fixed (global::System.Guid* _Name = &Name)
                    {
                        @this.GetPrivateData(_Name, ref pDataSize, _pData);
                    }
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgiobject-getparent">IDXGIOutputDuplication::GetParent</see>.</summary>
            public static void GetParent(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutputDuplication @this, in global::System.Guid riid, out object ppParent)
            {
                // Pins riid only for the duration of the call. The returned object comes back
                // through the forwarded out parameter.
                fixed (global::System.Guid* _riid = &riid)
                {
                    @this.GetParent(_riid, out ppParent);
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi1_2/nf-dxgi1_2-idxgioutputduplication-getdesc">IDXGIOutputDuplication::GetDesc</see>.</summary>
            public static void GetDesc(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutputDuplication @this, out global::Windows.Win32.Graphics.Dxgi.DXGI_OUTDUPL_DESC pDesc)
            {
                // The description is written directly into the caller's out variable through this
                // pinned pointer.
                fixed (global::Windows.Win32.Graphics.Dxgi.DXGI_OUTDUPL_DESC* _pDesc = &pDesc)
                {
                    @this.GetDesc(_pDesc);
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi1_2/nf-dxgi1_2-idxgioutputduplication-acquirenextframe">IDXGIOutputDuplication::AcquireNextFrame</see>.</summary>
            public static void AcquireNextFrame(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutputDuplication @this, uint TimeoutInMilliseconds, out global::Windows.Win32.Graphics.Dxgi.DXGI_OUTDUPL_FRAME_INFO pFrameInfo, out global::Windows.Win32.Graphics.Dxgi.IDXGIResource ppDesktopResource)
            {
                // Only the frame-info struct needs pinning. The desktop resource comes back as a
                // managed interface reference through the forwarded out parameter, and
                // TimeoutInMilliseconds is passed unchanged.
                fixed (global::Windows.Win32.Graphics.Dxgi.DXGI_OUTDUPL_FRAME_INFO* _pFrameInfo = &pFrameInfo)
                {
                    @this.AcquireNextFrame(TimeoutInMilliseconds, _pFrameInfo, out ppDesktopResource);
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi1_2/nf-dxgi1_2-idxgioutputduplication-getframedirtyrects">IDXGIOutputDuplication::GetFrameDirtyRects</see>.</summary>
            [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
            public static void GetFrameDirtyRects(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutputDuplication @this, global::System.Span<byte> pDirtyRectsBuffer, out uint pDirtyRectsBufferSizeRequired)
            {
                // The buffer is typed as bytes, so its size is measured in bytes, not rectangles.
                // An empty span pins to a null pointer.
                fixed (void* _pDirtyRectsBuffer = &pDirtyRectsBuffer.GetPinnableReference())
                {
                    // The byte count is passed as the buffer size, and the byte pointer is cast to
                    // RECT*. For example, a 64-byte span passes 64, which holds four RECTs of 16
                    // bytes each (four 32-bit ints). The required size comes back through the
                    // forwarded out parameter.
                    @this.GetFrameDirtyRects(unchecked((uint)pDirtyRectsBuffer.Length), (global::Windows.Win32.Foundation.RECT*)_pDirtyRectsBuffer, out pDirtyRectsBufferSizeRequired);
                }
            }
            
            /// <inheritdoc cref="GetFrameDirtyRects(global::Windows.Win32.Graphics.Dxgi.IDXGIOutputDuplication, global::System.Span{byte}, out uint)"/>
            [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
            public static void GetFrameDirtyRects(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutputDuplication @this, out global::Windows.Win32.Foundation.RECT pDirtyRectsBuffer, out uint pDirtyRectsBufferSizeRequired)
            {
                // An out parameter must be assigned before a reference to it can be taken, so the
                // struct is zeroed first. This also leaves it zeroed if the callee writes nothing
                // into it.
                pDirtyRectsBuffer = default;
                // new Span<RECT>(ref x) makes a one-element span over the caller's variable
                // without copying it, and MemoryMarshal.AsBytes views that span as sizeof(RECT)
                // bytes, which is 16. The span overload therefore passes 16 as the buffer size,
                // along with a pointer to the caller's RECT.
                @this.GetFrameDirtyRects(global::System.Runtime.InteropServices.MemoryMarshal.AsBytes(new global::System.Span<global::Windows.Win32.Foundation.RECT>(ref pDirtyRectsBuffer)), out pDirtyRectsBufferSizeRequired);
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi1_2/nf-dxgi1_2-idxgioutputduplication-getframemoverects">IDXGIOutputDuplication::GetFrameMoveRects</see>.</summary>
            [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
            public static void GetFrameMoveRects(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutputDuplication @this, global::System.Span<byte> pMoveRectBuffer, out uint pMoveRectsBufferSizeRequired)
            {
                // Uses the same byte-sized buffer convention as GetFrameDirtyRects; an empty span
                // becomes a null pointer.
                fixed (void* _pMoveRectBuffer = &pMoveRectBuffer.GetPinnableReference())
                {
                    // The byte length is the size argument, and the pointer is reinterpreted as
                    // DXGI_OUTDUPL_MOVE_RECT*. The number of whole records that fit is Length
                    // divided by that struct's size.
                    @this.GetFrameMoveRects(unchecked((uint)pMoveRectBuffer.Length), (global::Windows.Win32.Graphics.Dxgi.DXGI_OUTDUPL_MOVE_RECT*)_pMoveRectBuffer, out pMoveRectsBufferSizeRequired);
                }
            }
            
            /// <inheritdoc cref="GetFrameMoveRects(global::Windows.Win32.Graphics.Dxgi.IDXGIOutputDuplication, global::System.Span{byte}, out uint)"/>
            [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
            public static void GetFrameMoveRects(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutputDuplication @this, out global::Windows.Win32.Graphics.Dxgi.DXGI_OUTDUPL_MOVE_RECT pMoveRectBuffer, out uint pMoveRectsBufferSizeRequired)
            {
                // The struct is zeroed first so the out variable is definitely assigned before the
                // ref-based span is built over it.
                pMoveRectBuffer = default;
                // Wraps the single struct as a one-element span and views it as bytes. The buffer
                // size passed on therefore equals sizeof(DXGI_OUTDUPL_MOVE_RECT), offering room
                // for exactly one record.
                @this.GetFrameMoveRects(global::System.Runtime.InteropServices.MemoryMarshal.AsBytes(new global::System.Span<global::Windows.Win32.Graphics.Dxgi.DXGI_OUTDUPL_MOVE_RECT>(ref pMoveRectBuffer)), out pMoveRectsBufferSizeRequired);
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi1_2/nf-dxgi1_2-idxgioutputduplication-getframepointershape">IDXGIOutputDuplication::GetFramePointerShape</see>.</summary>
            [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
            public static void GetFramePointerShape(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutputDuplication @this, global::System.Span<byte> pPointerShapeBuffer, out uint pPointerShapeBufferSizeRequired, out global::Windows.Win32.Graphics.Dxgi.DXGI_OUTDUPL_POINTER_SHAPE_INFO pPointerShapeInfo)
            {
                // The shape info is an out struct filled through its pinned address. It is pinned
                // in the outer block, and the shape bytes are pinned in the inner one.
                fixed (global::Windows.Win32.Graphics.Dxgi.DXGI_OUTDUPL_POINTER_SHAPE_INFO* _pPointerShapeInfo = &pPointerShapeInfo)
                {
                    fixed (void* _pPointerShapeBuffer = &pPointerShapeBuffer.GetPinnableReference())
                    {
                        // Unlike the rectangle methods, this method keeps the shape buffer as a
                        // void pointer. Its byte length is the size argument, the required size
                        // returns through the forwarded out parameter, and the info pointer is the
                        // last argument.
                        @this.GetFramePointerShape(unchecked((uint)pPointerShapeBuffer.Length), _pPointerShapeBuffer, out pPointerShapeBufferSizeRequired, _pPointerShapeInfo);
                    }
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi1_2/nf-dxgi1_2-idxgioutputduplication-mapdesktopsurface">IDXGIOutputDuplication::MapDesktopSurface</see>.</summary>
            public static void MapDesktopSurface(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutputDuplication @this, out global::Windows.Win32.Graphics.Dxgi.DXGI_MAPPED_RECT pLockedRect)
            {
                // The mapped-rectangle description is written in place into the caller's out
                // variable.
                fixed (global::Windows.Win32.Graphics.Dxgi.DXGI_MAPPED_RECT* _pLockedRect = &pLockedRect)
                {
                    @this.MapDesktopSurface(_pLockedRect);
                }
            }
    }
