namespace Windows.Win32
{
    /// <summary>Extension methods for <see cref="global::Windows.Win32.Graphics.Dxgi.IDXGIOutput5" />.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public static class Graphics_Dxgi_IDXGIOutput5_Extensions
    {
        /// <summary>Sets the private data.</summary>
        /// <param name="this">The this.</param>
        /// <param name="Name">The name.</param>
        /// <param name="pData">The p data.</param>
        /// <returns>This method does not return a value.</returns>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe void SetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput5 @this, in global::System.Guid Name, global::System.ReadOnlySpan<byte> pData)
        {
            // Pinning holds the bytes in place while the native side reads them. An empty span
            // sends a null pointer and a size of zero.
            fixed (byte* pDataLocal = &pData.GetPinnableReference())
            fixed (global::System.Guid* NameLocal = &Name)
            {
                // The span length becomes the byte size, so 4 bytes send 4. A span length is never
                // negative, so the uint cast cannot wrap.
                @this.SetPrivateData(NameLocal, (uint)pData.Length, pDataLocal);
            }
        }

        /// <summary>Sets the private data interface.</summary>
        /// <param name="this">The this.</param>
        /// <param name="Name">The name.</param>
        /// <param name="pUnknown">The p unknown.</param>
        /// <returns>This method does not return a value.</returns>
        public static unsafe void SetPrivateDataInterface(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput5 @this, in global::System.Guid Name, [global::System.Runtime.InteropServices.Optional] object pUnknown)
        {
            fixed (global::System.Guid* NameLocal = &Name)
            {
                // A null pUnknown is allowed and is passed through with the pinned name.
                @this.SetPrivateDataInterface(NameLocal, pUnknown);
            }
        }

        /// <summary>Gets the private data.</summary>
        /// <param name="this">The this.</param>
        /// <param name="Name">The name.</param>
        /// <param name="pDataSize">The p data size.</param>
        /// <param name="pData">The p data.</param>
        /// <returns>This method does not return a value.</returns>
        public static unsafe void GetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput5 @this, in global::System.Guid Name, ref uint pDataSize, global::System.Span<byte> pData)
        {
            // Leaving pData empty sends a null pointer, which suits a call that only asks for the
            // size.
            fixed (byte* pDataLocal = &pData.GetPinnableReference())
            fixed (global::System.Guid* NameLocal = &Name)
            {
                // pDataSize serves as the capacity going in and as the native result coming out.
                // It must not exceed pData.Length, since only the pointer is passed.
                @this.GetPrivateData(NameLocal, ref pDataSize, pDataLocal);
            }
        }

        /// <summary>Gets the parent.</summary>
        /// <param name="this">The this.</param>
        /// <param name="riid">The riid.</param>
        /// <param name="ppParent">The pp parent.</param>
        /// <returns>This method does not return a value.</returns>
        public static unsafe void GetParent(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput5 @this, in global::System.Guid riid, out object ppParent)
        {
            // riid is pinned because an in parameter may refer to a location the runtime can move.
            fixed (global::System.Guid* riidLocal = &riid)
            {
                @this.GetParent(riidLocal, out ppParent);
            }
        }

        /// <summary>Gets the display mode list.</summary>
        /// <param name="this">The this.</param>
        /// <param name="EnumFormat">The enum format.</param>
        /// <param name="Flags">The flags.</param>
        /// <param name="pNumModes">The p num modes.</param>
        /// <param name="pDesc">The p desc.</param>
        /// <returns>This method does not return a value.</returns>
        public static unsafe void GetDisplayModeList(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput5 @this, global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT EnumFormat, global::Windows.Win32.Graphics.Dxgi.DXGI_ENUM_MODES Flags, ref uint pNumModes, [global::System.Runtime.InteropServices.Optional] global::System.Span<global::Windows.Win32.Graphics.Dxgi.Common.DXGI_MODE_DESC> pDesc)
        {
            // An empty pDesc, the default, pins to a null pointer and so asks only for the number
            // of modes.
            fixed (global::Windows.Win32.Graphics.Dxgi.Common.DXGI_MODE_DESC* pDescLocal = &pDesc.GetPinnableReference())
            {
                // For a non-empty pDesc, pNumModes must not exceed pDesc.Length. Up to pNumModes
                // entries are written through the bare pointer.
                @this.GetDisplayModeList(EnumFormat, Flags, ref pNumModes, pDescLocal);
            }
        }

        /// <summary>Determines the closest matching mode.</summary>
        /// <param name="this">The this.</param>
        /// <param name="pModeToMatch">The p mode to match.</param>
        /// <param name="pClosestMatch">The p closest match.</param>
        /// <param name="pConcernedDevice">The p concerned device.</param>
        /// <returns>This method does not return a value.</returns>
        public static unsafe void FindClosestMatchingMode(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput5 @this, in global::Windows.Win32.Graphics.Dxgi.Common.DXGI_MODE_DESC pModeToMatch, out global::Windows.Win32.Graphics.Dxgi.Common.DXGI_MODE_DESC pClosestMatch, [global::System.Runtime.InteropServices.Optional] object pConcernedDevice)
        {
            // Both structures are pinned for this block only, and their pointers must not escape
            // the call.
            fixed (global::Windows.Win32.Graphics.Dxgi.Common.DXGI_MODE_DESC* pClosestMatchLocal = &pClosestMatch)
            fixed (global::Windows.Win32.Graphics.Dxgi.Common.DXGI_MODE_DESC* pModeToMatchLocal = &pModeToMatch)
            {
                // pClosestMatch holds only what the native call writes, because this method never
                // assigns it. pConcernedDevice may be null.
                @this.FindClosestMatchingMode(pModeToMatchLocal, pClosestMatchLocal, pConcernedDevice);
            }
        }

        /// <summary>Gets the gamma control capabilities.</summary>
        /// <param name="this">The this.</param>
        /// <param name="pGammaCaps">The p gamma caps.</param>
        /// <returns>This method does not return a value.</returns>
        public static unsafe void GetGammaControlCapabilities(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput5 @this, out global::Windows.Win32.Graphics.Dxgi.Common.DXGI_GAMMA_CONTROL_CAPABILITIES pGammaCaps)
        {
            fixed (global::Windows.Win32.Graphics.Dxgi.Common.DXGI_GAMMA_CONTROL_CAPABILITIES* pGammaCapsLocal = &pGammaCaps)
            {
                @this.GetGammaControlCapabilities(pGammaCapsLocal);
            }
        }

        /// <summary>Sets the gamma control.</summary>
        /// <param name="this">The this.</param>
        /// <param name="pArray">The p array.</param>
        /// <returns>This method does not return a value.</returns>
        public static unsafe void SetGammaControl(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput5 @this, in global::Windows.Win32.Graphics.Dxgi.Common.DXGI_GAMMA_CONTROL pArray)
        {
            // The in parameter avoids copying the gamma structure, and pinning lets it be read in
            // place.
            fixed (global::Windows.Win32.Graphics.Dxgi.Common.DXGI_GAMMA_CONTROL* pArrayLocal = &pArray)
            {
                @this.SetGammaControl(pArrayLocal);
            }
        }

        /// <summary>Gets the gamma control.</summary>
        /// <param name="this">The this.</param>
        /// <param name="pArray">The p array.</param>
        /// <returns>This method does not return a value.</returns>
        public static unsafe void GetGammaControl(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput5 @this, out global::Windows.Win32.Graphics.Dxgi.Common.DXGI_GAMMA_CONTROL pArray)
        {
            // The out structure is written only through the pinned pointer.
            fixed (global::Windows.Win32.Graphics.Dxgi.Common.DXGI_GAMMA_CONTROL* pArrayLocal = &pArray)
            {
                @this.GetGammaControl(pArrayLocal);
            }
        }

        /// <summary>Gets the frame statistics.</summary>
        /// <param name="this">The this.</param>
        /// <param name="pStats">The p stats.</param>
        /// <returns>This method does not return a value.</returns>
        public static unsafe void GetFrameStatistics(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput5 @this, out global::Windows.Win32.Graphics.Dxgi.DXGI_FRAME_STATISTICS pStats)
        {
            fixed (global::Windows.Win32.Graphics.Dxgi.DXGI_FRAME_STATISTICS* pStatsLocal = &pStats)
            {
                @this.GetFrameStatistics(pStatsLocal);
            }
        }

        /// <summary>Gets the display mode list1.</summary>
        /// <param name="this">The this.</param>
        /// <param name="EnumFormat">The enum format.</param>
        /// <param name="Flags">The flags.</param>
        /// <param name="pNumModes">The p num modes.</param>
        /// <param name="pDesc">The p desc.</param>
        /// <returns>This method does not return a value.</returns>
        public static unsafe void GetDisplayModeList1(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput5 @this, global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT EnumFormat, global::Windows.Win32.Graphics.Dxgi.DXGI_ENUM_MODES Flags, ref uint pNumModes, [global::System.Runtime.InteropServices.Optional] global::System.Span<global::Windows.Win32.Graphics.Dxgi.DXGI_MODE_DESC1> pDesc)
        {
            fixed (global::Windows.Win32.Graphics.Dxgi.DXGI_MODE_DESC1* pDescLocal = &pDesc.GetPinnableReference())
            {
                // The count rule matches GetDisplayModeList: pNumModes must not exceed
                // pDesc.Length, and an empty pDesc sends a null pointer so that only the count is
                // returned.
                @this.GetDisplayModeList1(EnumFormat, Flags, ref pNumModes, pDescLocal);
            }
        }

        /// <summary>Determines the closest matching mode1.</summary>
        /// <param name="this">The this.</param>
        /// <param name="pModeToMatch">The p mode to match.</param>
        /// <param name="pClosestMatch">The p closest match.</param>
        /// <param name="pConcernedDevice">The p concerned device.</param>
        /// <returns>This method does not return a value.</returns>
        public static unsafe void FindClosestMatchingMode1(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput5 @this, in global::Windows.Win32.Graphics.Dxgi.DXGI_MODE_DESC1 pModeToMatch, out global::Windows.Win32.Graphics.Dxgi.DXGI_MODE_DESC1 pClosestMatch, [global::System.Runtime.InteropServices.Optional] object pConcernedDevice)
        {
            fixed (global::Windows.Win32.Graphics.Dxgi.DXGI_MODE_DESC1* pClosestMatchLocal = &pClosestMatch)
            fixed (global::Windows.Win32.Graphics.Dxgi.DXGI_MODE_DESC1* pModeToMatchLocal = &pModeToMatch)
            {
                // The pointers are valid only during this call. pConcernedDevice is optional and
                // may be null.
                @this.FindClosestMatchingMode1(pModeToMatchLocal, pClosestMatchLocal, pConcernedDevice);
            }
        }

        /// <summary>Duplicates the output1.</summary>
        /// <param name="this">The this.</param>
        /// <param name="pDevice">The p device.</param>
        /// <param name="Flags">The flags.</param>
        /// <param name="pSupportedFormats">The p supported formats.</param>
        /// <param name="ppOutputDuplication">The pp output duplication.</param>
        /// <returns>This method does not return a value.</returns>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe void DuplicateOutput1(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput5 @this, object pDevice, uint Flags, global::System.ReadOnlySpan<global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT> pSupportedFormats, out global::Windows.Win32.Graphics.Dxgi.IDXGIOutputDuplication ppOutputDuplication)
        {
            // An empty format span pins to a null pointer, which is sent with a count of zero.
            fixed (global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT* pSupportedFormatsLocal = &pSupportedFormats.GetPinnableReference())
            {
                // The format count is the span length, so a span holding two formats sends 2.
                // pDevice and Flags are forwarded unchanged, and the pinned formats are valid only
                // during this call.
                @this.DuplicateOutput1(pDevice, Flags, (uint)pSupportedFormats.Length, pSupportedFormatsLocal, out ppOutputDuplication);
            }
        }
    }
}
