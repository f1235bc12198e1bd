namespace Windows.Win32
{
    /// <summary>Extension methods for <see cref="global::Windows.Win32.Graphics.Dxgi.IDXGIOutput3" />.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public static class Graphics_Dxgi_IDXGIOutput3_Extensions
    {
        /// <summary>Sets the private data.</summary>
        /// <param name="this">The this.</param>
        /// <param name="Name">The name.</param>
        /// <param name="pData">The p data.</param>
        /// <returns>This method does not return a value.</returns>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe void SetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput3 @this, in global::System.Guid Name, global::System.ReadOnlySpan<byte> pData)
        {
            // Pinning stops the buffer from moving during the call. An empty span becomes a null
            // pointer paired with a size of zero.
            fixed (byte* pDataLocal = &pData.GetPinnableReference())
            fixed (global::System.Guid* NameLocal = &Name)
            {
                // The byte count comes straight from the span, so 8 bytes send a size of 8. An int
                // length is never negative, so the uint cast cannot wrap.
                @this.SetPrivateData(NameLocal, (uint)pData.Length, pDataLocal);
            }
        }

        /// <summary>Sets the private data interface.</summary>
        /// <param name="this">The this.</param>
        /// <param name="Name">The name.</param>
        /// <param name="pUnknown">The p unknown.</param>
        /// <returns>This method does not return a value.</returns>
        public static unsafe void SetPrivateDataInterface(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput3 @this, in global::System.Guid Name, [global::System.Runtime.InteropServices.Optional] object pUnknown)
        {
            fixed (global::System.Guid* NameLocal = &Name)
            {
                // A null pUnknown is allowed and is forwarded as is, together with the pinned
                // name.
                @this.SetPrivateDataInterface(NameLocal, pUnknown);
            }
        }

        /// <summary>Gets the private data.</summary>
        /// <param name="this">The this.</param>
        /// <param name="Name">The name.</param>
        /// <param name="pDataSize">The p data size.</param>
        /// <param name="pData">The p data.</param>
        /// <returns>This method does not return a value.</returns>
        public static unsafe void GetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput3 @this, in global::System.Guid Name, ref uint pDataSize, global::System.Span<byte> pData)
        {
            // Leaving pData empty pins to a null pointer, so no buffer is sent when only the size
            // is wanted.
            fixed (byte* pDataLocal = &pData.GetPinnableReference())
            fixed (global::System.Guid* NameLocal = &Name)
            {
                // pDataSize is both the capacity on entry and the value written back. It must stay
                // within pData.Length, since the span length itself never reaches the native side.
                @this.GetPrivateData(NameLocal, ref pDataSize, pDataLocal);
            }
        }

        /// <summary>Gets the parent.</summary>
        /// <param name="this">The this.</param>
        /// <param name="riid">The riid.</param>
        /// <param name="ppParent">The pp parent.</param>
        /// <returns>This method does not return a value.</returns>
        public static unsafe void GetParent(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput3 @this, in global::System.Guid riid, out object ppParent)
        {
            // riid may refer to a movable location, so it is pinned to get a fixed address for the
            // call.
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
        public static unsafe void GetDisplayModeList(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput3 @this, global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT EnumFormat, global::Windows.Win32.Graphics.Dxgi.DXGI_ENUM_MODES Flags, ref uint pNumModes, [global::System.Runtime.InteropServices.Optional] global::System.Span<global::Windows.Win32.Graphics.Dxgi.Common.DXGI_MODE_DESC> pDesc)
        {
            // An empty pDesc, the default, pins to a null pointer. That form asks only for the
            // number of modes.
            fixed (global::Windows.Win32.Graphics.Dxgi.Common.DXGI_MODE_DESC* pDescLocal = &pDesc.GetPinnableReference())
            {
                // With a non-empty pDesc, pNumModes must not exceed pDesc.Length. Only the pointer
                // is passed, and up to pNumModes entries are written through it.
                @this.GetDisplayModeList(EnumFormat, Flags, ref pNumModes, pDescLocal);
            }
        }

        /// <summary>Determines the closest matching mode.</summary>
        /// <param name="this">The this.</param>
        /// <param name="pModeToMatch">The p mode to match.</param>
        /// <param name="pClosestMatch">The p closest match.</param>
        /// <param name="pConcernedDevice">The p concerned device.</param>
        /// <returns>This method does not return a value.</returns>
        public static unsafe void FindClosestMatchingMode(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput3 @this, in global::Windows.Win32.Graphics.Dxgi.Common.DXGI_MODE_DESC pModeToMatch, out global::Windows.Win32.Graphics.Dxgi.Common.DXGI_MODE_DESC pClosestMatch, [global::System.Runtime.InteropServices.Optional] object pConcernedDevice)
        {
            // Both structures are pinned only for this block. Their pointers must not outlive the
            // call.
            fixed (global::Windows.Win32.Graphics.Dxgi.Common.DXGI_MODE_DESC* pClosestMatchLocal = &pClosestMatch)
            fixed (global::Windows.Win32.Graphics.Dxgi.Common.DXGI_MODE_DESC* pModeToMatchLocal = &pModeToMatch)
            {
                // pClosestMatch gets only what the native side writes through its pointer, because
                // no managed assignment is made. pConcernedDevice may be null.
                @this.FindClosestMatchingMode(pModeToMatchLocal, pClosestMatchLocal, pConcernedDevice);
            }
        }

        /// <summary>Gets the gamma control capabilities.</summary>
        /// <param name="this">The this.</param>
        /// <param name="pGammaCaps">The p gamma caps.</param>
        /// <returns>This method does not return a value.</returns>
        public static unsafe void GetGammaControlCapabilities(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput3 @this, out global::Windows.Win32.Graphics.Dxgi.Common.DXGI_GAMMA_CONTROL_CAPABILITIES pGammaCaps)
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
        public static unsafe void SetGammaControl(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput3 @this, in global::Windows.Win32.Graphics.Dxgi.Common.DXGI_GAMMA_CONTROL pArray)
        {
            // Passing by in avoids copying the gamma structure. Pinning lets the native side read
            // it in place.
            fixed (global::Windows.Win32.Graphics.Dxgi.Common.DXGI_GAMMA_CONTROL* pArrayLocal = &pArray)
            {
                @this.SetGammaControl(pArrayLocal);
            }
        }

        /// <summary>Gets the gamma control.</summary>
        /// <param name="this">The this.</param>
        /// <param name="pArray">The p array.</param>
        /// <returns>This method does not return a value.</returns>
        public static unsafe void GetGammaControl(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput3 @this, out global::Windows.Win32.Graphics.Dxgi.Common.DXGI_GAMMA_CONTROL pArray)
        {
            // The result reaches the out structure only through the pinned pointer.
            fixed (global::Windows.Win32.Graphics.Dxgi.Common.DXGI_GAMMA_CONTROL* pArrayLocal = &pArray)
            {
                @this.GetGammaControl(pArrayLocal);
            }
        }

        /// <summary>Gets the frame statistics.</summary>
        /// <param name="this">The this.</param>
        /// <param name="pStats">The p stats.</param>
        /// <returns>This method does not return a value.</returns>
        public static unsafe void GetFrameStatistics(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput3 @this, out global::Windows.Win32.Graphics.Dxgi.DXGI_FRAME_STATISTICS pStats)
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
        public static unsafe void GetDisplayModeList1(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput3 @this, global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT EnumFormat, global::Windows.Win32.Graphics.Dxgi.DXGI_ENUM_MODES Flags, ref uint pNumModes, [global::System.Runtime.InteropServices.Optional] global::System.Span<global::Windows.Win32.Graphics.Dxgi.DXGI_MODE_DESC1> pDesc)
        {
            fixed (global::Windows.Win32.Graphics.Dxgi.DXGI_MODE_DESC1* pDescLocal = &pDesc.GetPinnableReference())
            {
                // The count rule of GetDisplayModeList holds here too: pNumModes must not exceed
                // pDesc.Length, and an empty pDesc sends a null pointer for a count-only query.
                @this.GetDisplayModeList1(EnumFormat, Flags, ref pNumModes, pDescLocal);
            }
        }

        /// <summary>Determines the closest matching mode1.</summary>
        /// <param name="this">The this.</param>
        /// <param name="pModeToMatch">The p mode to match.</param>
        /// <param name="pClosestMatch">The p closest match.</param>
        /// <param name="pConcernedDevice">The p concerned device.</param>
        /// <returns>This method does not return a value.</returns>
        public static unsafe void FindClosestMatchingMode1(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput3 @this, in global::Windows.Win32.Graphics.Dxgi.DXGI_MODE_DESC1 pModeToMatch, out global::Windows.Win32.Graphics.Dxgi.DXGI_MODE_DESC1 pClosestMatch, [global::System.Runtime.InteropServices.Optional] object pConcernedDevice)
        {
            fixed (global::Windows.Win32.Graphics.Dxgi.DXGI_MODE_DESC1* pClosestMatchLocal = &pClosestMatch)
            fixed (global::Windows.Win32.Graphics.Dxgi.DXGI_MODE_DESC1* pModeToMatchLocal = &pModeToMatch)
            {
                // The pointers are valid only during this call. pConcernedDevice is optional and
                // may be null.
                @this.FindClosestMatchingMode1(pModeToMatchLocal, pClosestMatchLocal, pConcernedDevice);
            }
        }
    }
}
