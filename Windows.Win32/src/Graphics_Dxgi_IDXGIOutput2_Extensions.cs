namespace Windows.Win32
{
    /// <summary>Extension methods for <see cref="global::Windows.Win32.Graphics.Dxgi.IDXGIOutput2" />.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public static class Graphics_Dxgi_IDXGIOutput2_Extensions
    {
        /// <summary>Sets the private data.</summary>
        /// <param name="this">The this.</param>
        /// <param name="Name">The name.</param>
        /// <param name="pData">The p data.</param>
        /// <returns>This method does not return a value.</returns>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe void SetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput2 @this, in global::System.Guid Name, global::System.ReadOnlySpan<byte> pData)
        {
            // Pinning keeps the bytes from moving while the native side reads them. An empty span
            // pins to a null pointer, which is sent with a size of zero.
            fixed (byte* pDataLocal = &pData.GetPinnableReference())
            fixed (global::System.Guid* NameLocal = &Name)
            {
                // The size is the span length in bytes, so a 16-byte span sends 16. A span length
                // is never negative, so the uint cast cannot wrap.
                @this.SetPrivateData(NameLocal, (uint)pData.Length, pDataLocal);
            }
        }

        /// <summary>Sets the private data interface.</summary>
        /// <param name="this">The this.</param>
        /// <param name="Name">The name.</param>
        /// <param name="pUnknown">The p unknown.</param>
        /// <returns>This method does not return a value.</returns>
        public static unsafe void SetPrivateDataInterface(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput2 @this, in global::System.Guid Name, [global::System.Runtime.InteropServices.Optional] object pUnknown)
        {
            fixed (global::System.Guid* NameLocal = &Name)
            {
                // pUnknown may be null and is passed on unchanged with the pinned name.
                @this.SetPrivateDataInterface(NameLocal, pUnknown);
            }
        }

        /// <summary>Gets the private data.</summary>
        /// <param name="this">The this.</param>
        /// <param name="Name">The name.</param>
        /// <param name="pDataSize">The p data size.</param>
        /// <param name="pData">The p data.</param>
        /// <returns>This method does not return a value.</returns>
        public static unsafe void GetPrivateData(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput2 @this, in global::System.Guid Name, ref uint pDataSize, global::System.Span<byte> pData)
        {
            // An empty pData pins to a null pointer, so a call that only asks for the size sends
            // no buffer.
            fixed (byte* pDataLocal = &pData.GetPinnableReference())
            fixed (global::System.Guid* NameLocal = &Name)
            {
                // pDataSize goes in as the capacity and comes back as the native call sets it. It
                // must not exceed pData.Length, because only the pointer reaches the native side,
                // not the span length.
                @this.GetPrivateData(NameLocal, ref pDataSize, pDataLocal);
            }
        }

        /// <summary>Gets the parent.</summary>
        /// <param name="this">The this.</param>
        /// <param name="riid">The riid.</param>
        /// <param name="ppParent">The pp parent.</param>
        /// <returns>This method does not return a value.</returns>
        public static unsafe void GetParent(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput2 @this, in global::System.Guid riid, out object ppParent)
        {
            // An in parameter may refer to a movable location, so it is pinned to give the call a
            // stable address.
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
        public static unsafe void GetDisplayModeList(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput2 @this, global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT EnumFormat, global::Windows.Win32.Graphics.Dxgi.DXGI_ENUM_MODES Flags, ref uint pNumModes, [global::System.Runtime.InteropServices.Optional] global::System.Span<global::Windows.Win32.Graphics.Dxgi.Common.DXGI_MODE_DESC> pDesc)
        {
            // Leaving pDesc empty, which is its default, pins to a null pointer. That is the form
            // used to ask only for the number of modes.
            fixed (global::Windows.Win32.Graphics.Dxgi.Common.DXGI_MODE_DESC* pDescLocal = &pDesc.GetPinnableReference())
            {
                // When pDesc is not empty, pNumModes must not exceed pDesc.Length. The native side
                // sees only the pointer and writes up to pNumModes entries.
                @this.GetDisplayModeList(EnumFormat, Flags, ref pNumModes, pDescLocal);
            }
        }

        /// <summary>Determines the closest matching mode.</summary>
        /// <param name="this">The this.</param>
        /// <param name="pModeToMatch">The p mode to match.</param>
        /// <param name="pClosestMatch">The p closest match.</param>
        /// <param name="pConcernedDevice">The p concerned device.</param>
        /// <returns>This method does not return a value.</returns>
        public static unsafe void FindClosestMatchingMode(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput2 @this, in global::Windows.Win32.Graphics.Dxgi.Common.DXGI_MODE_DESC pModeToMatch, out global::Windows.Win32.Graphics.Dxgi.Common.DXGI_MODE_DESC pClosestMatch, [global::System.Runtime.InteropServices.Optional] object pConcernedDevice)
        {
            // Both structures stay pinned only inside this block. The pointers must not be kept
            // after the call returns.
            fixed (global::Windows.Win32.Graphics.Dxgi.Common.DXGI_MODE_DESC* pClosestMatchLocal = &pClosestMatch)
            fixed (global::Windows.Win32.Graphics.Dxgi.Common.DXGI_MODE_DESC* pModeToMatchLocal = &pModeToMatch)
            {
                // pClosestMatch holds only what the native call writes through its pointer,
                // because this method never assigns it. pConcernedDevice may be null.
                @this.FindClosestMatchingMode(pModeToMatchLocal, pClosestMatchLocal, pConcernedDevice);
            }
        }

        /// <summary>Gets the gamma control capabilities.</summary>
        /// <param name="this">The this.</param>
        /// <param name="pGammaCaps">The p gamma caps.</param>
        /// <returns>This method does not return a value.</returns>
        public static unsafe void GetGammaControlCapabilities(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput2 @this, out global::Windows.Win32.Graphics.Dxgi.Common.DXGI_GAMMA_CONTROL_CAPABILITIES pGammaCaps)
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
        public static unsafe void SetGammaControl(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput2 @this, in global::Windows.Win32.Graphics.Dxgi.Common.DXGI_GAMMA_CONTROL pArray)
        {
            // Taking the gamma table by in avoids copying the structure. It is pinned so the
            // native side reads it in place.
            fixed (global::Windows.Win32.Graphics.Dxgi.Common.DXGI_GAMMA_CONTROL* pArrayLocal = &pArray)
            {
                @this.SetGammaControl(pArrayLocal);
            }
        }

        /// <summary>Gets the gamma control.</summary>
        /// <param name="this">The this.</param>
        /// <param name="pArray">The p array.</param>
        /// <returns>This method does not return a value.</returns>
        public static unsafe void GetGammaControl(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput2 @this, out global::Windows.Win32.Graphics.Dxgi.Common.DXGI_GAMMA_CONTROL pArray)
        {
            // The out structure is filled through the pinned pointer, not by assignment in managed
            // code.
            fixed (global::Windows.Win32.Graphics.Dxgi.Common.DXGI_GAMMA_CONTROL* pArrayLocal = &pArray)
            {
                @this.GetGammaControl(pArrayLocal);
            }
        }

        /// <summary>Gets the frame statistics.</summary>
        /// <param name="this">The this.</param>
        /// <param name="pStats">The p stats.</param>
        /// <returns>This method does not return a value.</returns>
        public static unsafe void GetFrameStatistics(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput2 @this, out global::Windows.Win32.Graphics.Dxgi.DXGI_FRAME_STATISTICS pStats)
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
        public static unsafe void GetDisplayModeList1(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput2 @this, global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT EnumFormat, global::Windows.Win32.Graphics.Dxgi.DXGI_ENUM_MODES Flags, ref uint pNumModes, [global::System.Runtime.InteropServices.Optional] global::System.Span<global::Windows.Win32.Graphics.Dxgi.DXGI_MODE_DESC1> pDesc)
        {
            fixed (global::Windows.Win32.Graphics.Dxgi.DXGI_MODE_DESC1* pDescLocal = &pDesc.GetPinnableReference())
            {
                // The count rule is the same as for GetDisplayModeList: pNumModes must not exceed
                // pDesc.Length, and an empty pDesc sends a null pointer to ask only for the count.
                @this.GetDisplayModeList1(EnumFormat, Flags, ref pNumModes, pDescLocal);
            }
        }

        /// <summary>Determines the closest matching mode1.</summary>
        /// <param name="this">The this.</param>
        /// <param name="pModeToMatch">The p mode to match.</param>
        /// <param name="pClosestMatch">The p closest match.</param>
        /// <param name="pConcernedDevice">The p concerned device.</param>
        /// <returns>This method does not return a value.</returns>
        public static unsafe void FindClosestMatchingMode1(this global::Windows.Win32.Graphics.Dxgi.IDXGIOutput2 @this, in global::Windows.Win32.Graphics.Dxgi.DXGI_MODE_DESC1 pModeToMatch, out global::Windows.Win32.Graphics.Dxgi.DXGI_MODE_DESC1 pClosestMatch, [global::System.Runtime.InteropServices.Optional] object pConcernedDevice)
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
