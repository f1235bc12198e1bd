/*
 * Adds extension methods on IDXGIOutput that take managed arguments (Guids and structs passed by
 * reference, out structs, and byte or mode-description spans) and turn them into the raw pointers
 * that the interface's own same-named members take. Each method pins its arguments with fixed,
 * calls the interface member with those pointers inside the pinned scope, and returns when that
 * call returns. No state is kept between calls, and the methods need no particular call order.
 */
namespace Windows.Win32;

            /// <summary>Contains extension methods for <see cref="Windows.Win32.Graphics.Dxgi.IDXGIOutput"/>.</summary>
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
            public static unsafe class Graphics_Dxgi_IDXGIOutput_Extensions
            {
            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgiobject-setprivatedata">IDXGIOutput::SetPrivateData</see>.</summary>
            [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
            public static void SetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput @this, in global::System.Guid Name, global::System.ReadOnlySpan<byte> pData)
            {
                // Pins the first byte of the span so the native side gets a stable address. For an
                // empty span, GetPinnableReference returns a null reference, so the call then
                // receives a null pointer instead of an address.
                fixed (void* _pData = &pData.GetPinnableReference())
                {
                    // The in parameter may refer to a Guid stored inside a movable heap object, so
                    // its address can only be taken while it is pinned. The nesting order of the
                    // two fixed blocks does not change what is passed.
                    fixed (global::System.Guid* _Name = &Name)
                    {
                        // The byte count comes from the span itself, so the size and the pointer
                        // describe the same buffer. A span length is never negative, so the
                        // unchecked cast keeps its value; for example, 24 bytes are passed as 24u.
                        @this.SetPrivateData(_Name, unchecked((uint)pData.Length), _pData);
                    }
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgiobject-setprivatedatainterface">IDXGIOutput::SetPrivateDataInterface</see>.</summary>
            public static void SetPrivateDataInterface(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput @this, in global::System.Guid Name, [global::System.Runtime.InteropServices.Optional] object pUnknown)
            {
                // Only the Guid needs pinning here. The optional object is handed to the interface
                // member unchanged, even when it is null.
                fixed (global::System.Guid* _Name = &Name)
                {
                    @this.SetPrivateDataInterface(_Name, pUnknown);
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgiobject-getprivatedata">IDXGIOutput::GetPrivateData</see>.</summary>
            public static void GetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput @this, in global::System.Guid Name, ref uint pDataSize, global::System.Span<byte> pData)
            {
                // An empty span pins to a null pointer. The span's length is not forwarded, so
                // pDataSize is the only size the native side sees. The callee can read and rewrite
                // it through the ref, and it must not exceed pData.Length when a buffer is given.
                fixed (void* _pData = &pData.GetPinnableReference())
                {
                    fixed (global::System.Guid* _Name = &Name)
                    {
                        @this.GetPrivateData(_Name, ref pDataSize, _pData);
                    }
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgiobject-getparent">IDXGIOutput::GetParent</see>.</summary>
            public static void GetParent(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput @this, in global::System.Guid riid, out object ppParent)
            {
                // riid is pinned only for the duration of the call. ppParent is forwarded as an
                // out parameter, so whatever object the interface member assigns becomes the
                // caller's result.
                fixed (global::System.Guid* _riid = &riid)
                {
                    @this.GetParent(_riid, out ppParent);
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgioutput-getdisplaymodelist">IDXGIOutput::GetDisplayModeList</see>.</summary>
            public static void GetDisplayModeList(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput @this, global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT EnumFormat, global::Windows.Win32.Graphics.Dxgi.DXGI_ENUM_MODES Flags, ref uint pNumModes, [global::System.Runtime.InteropServices.Optional] global::System.Span<global::Windows.Win32.Graphics.Dxgi.Common.DXGI_MODE_DESC> pDesc)
            {
                // The Optional span may be left as default, in which case it pins to a null
                // pointer. As with the byte buffers, pDesc.Length is not passed. pNumModes, read
                // and updated through ref, is the element count the callee sees, so a caller
                // passing a buffer should keep pNumModes no larger than pDesc.Length.
                fixed (global::Windows.Win32.Graphics.Dxgi.Common.DXGI_MODE_DESC* _pDesc = &pDesc.GetPinnableReference())
                {
                    @this.GetDisplayModeList(EnumFormat, Flags, ref pNumModes, _pDesc);
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgioutput-findclosestmatchingmode">IDXGIOutput::FindClosestMatchingMode</see>.</summary>
            public static void FindClosestMatchingMode(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput @this, in global::Windows.Win32.Graphics.Dxgi.Common.DXGI_MODE_DESC pModeToMatch, out global::Windows.Win32.Graphics.Dxgi.Common.DXGI_MODE_DESC pClosestMatch, [global::System.Runtime.InteropServices.Optional] object pConcernedDevice)
            {
                // pClosestMatch is an out parameter that the callee fills through a pointer. Its
                // storage is pinned for the call, so the result lands directly in the caller's
                // variable with no copy afterwards.
                fixed (global::Windows.Win32.Graphics.Dxgi.Common.DXGI_MODE_DESC* _pClosestMatch = &pClosestMatch)
                {
                    // pModeToMatch is only read. Pinning the in reference gives a pointer to the
                    // caller's struct without copying it.
                    fixed (global::Windows.Win32.Graphics.Dxgi.Common.DXGI_MODE_DESC* _pModeToMatch = &pModeToMatch)
                    {
                        @this.FindClosestMatchingMode(_pModeToMatch, _pClosestMatch, pConcernedDevice);
                    }
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgioutput-getgammacontrolcapabilities">IDXGIOutput::GetGammaControlCapabilities</see>.</summary>
            public static void GetGammaControlCapabilities(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput @this, out global::Windows.Win32.Graphics.Dxgi.Common.DXGI_GAMMA_CONTROL_CAPABILITIES pGammaCaps)
            {
                // The capabilities follow the same out-struct pattern: they are written in place
                // through the pinned pointer.
                fixed (global::Windows.Win32.Graphics.Dxgi.Common.DXGI_GAMMA_CONTROL_CAPABILITIES* _pGammaCaps = &pGammaCaps)
                {
                    @this.GetGammaControlCapabilities(_pGammaCaps);
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgioutput-setgammacontrol">IDXGIOutput::SetGammaControl</see>.</summary>
            public static void SetGammaControl(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput @this, in global::Windows.Win32.Graphics.Dxgi.Common.DXGI_GAMMA_CONTROL pArray)
            {
                // The gamma table is passed by in, so the struct is not copied onto the stack. It
                // is pinned so the callee reads the caller's own instance.
                fixed (global::Windows.Win32.Graphics.Dxgi.Common.DXGI_GAMMA_CONTROL* _pArray = &pArray)
                {
                    @this.SetGammaControl(_pArray);
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgioutput-getgammacontrol">IDXGIOutput::GetGammaControl</see>.</summary>
            public static void GetGammaControl(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput @this, out global::Windows.Win32.Graphics.Dxgi.Common.DXGI_GAMMA_CONTROL pArray)
            {
                // Reads the current table straight into the caller's out variable through the
                // pinned pointer.
                fixed (global::Windows.Win32.Graphics.Dxgi.Common.DXGI_GAMMA_CONTROL* _pArray = &pArray)
                {
                    @this.GetGammaControl(_pArray);
                }
            }


            /// <summary>A type-safe wrapper for <see href="https://docs.microsoft.com/windows/win32/api/dxgi/nf-dxgi-idxgioutput-getframestatistics">IDXGIOutput::GetFrameStatistics</see>.</summary>
            public static void GetFrameStatistics(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput @this, out global::Windows.Win32.Graphics.Dxgi.DXGI_FRAME_STATISTICS pStats)
            {
                // The statistics struct is filled in place through the pinned pointer, so no copy
                // follows the call.
                fixed (global::Windows.Win32.Graphics.Dxgi.DXGI_FRAME_STATISTICS* _pStats = &pStats)
                {
                    @this.GetFrameStatistics(_pStats);
                }
            }
    }
