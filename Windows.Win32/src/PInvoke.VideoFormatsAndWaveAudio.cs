/*
 * Wraps Media Foundation and waveform-audio entry points in overloads that take in, out and ref
 * structs, spans and SafeHandles instead of raw pointers. Each wrapper pins its arguments with
 * fixed, turns them into the pointer and size that the pointer-taking overload expects, makes the
 * call and returns its status unchanged. Wrappers that take a handle hold a reference on the
 * SafeHandle until the call returns. Overloads that take a ref to one struct view it as a byte
 * span and forward to the span overload, so the size argument equals that struct's size.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
namespace Windows.Win32
{
    /// <summary>
    ///  Provides access to functions exported by DLLs.
    /// </summary>
    public static partial class PInvoke
    {
        /// <summary>
        /// Views the caller's header as a one-element span and reinterprets it as bytes. The
        /// byte-span overload therefore receives exactly the header's 40 bytes (eleven fields of 4
        /// or 2 bytes) over the caller's own variable.
        /// </summary>
        [SupportedOSPlatform("windows6.1")]
        public static global::Windows.Win32.Foundation.HRESULT MFCreateVideoMediaTypeFromBitMapInfoHeaderEx(in global::Windows.Win32.Graphics.Gdi.BITMAPINFOHEADER pbmihBitMapInfoHeader, uint dwPixelAspectRatioX, uint dwPixelAspectRatioY, global::Windows.Win32.Media.MediaFoundation.MFVideoInterlaceMode InterlaceMode, ulong VideoFlags, uint dwFramesPerSecondNumerator, uint dwFramesPerSecondDenominator, uint dwMaxBitRate, out global::Windows.Win32.Media.MediaFoundation.IMFVideoMediaType ppIVideoMediaType)
        {
            return MFCreateVideoMediaTypeFromBitMapInfoHeaderEx(MemoryMarshal.AsBytes(new ReadOnlySpan<global::Windows.Win32.Graphics.Gdi.BITMAPINFOHEADER>(in pbmihBitMapInfoHeader)), dwPixelAspectRatioX, dwPixelAspectRatioY, InterlaceMode, VideoFlags, dwFramesPerSecondNumerator, dwFramesPerSecondDenominator, dwMaxBitRate, out ppIVideoMediaType);
        }

        /// <summary>
        /// OverloadResolutionPriority(1) makes the compiler prefer this in-struct overload over an
        /// equally applicable overload of lower priority. Pinning the caller's WAVEFORMATEX yields
        /// its address, which stays valid only inside the fixed block, so the native call must stay
        /// within it.
        /// </summary>
        [OverloadResolutionPriority(1)]
        [SupportedOSPlatform("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFCreateAudioMediaType(in global::Windows.Win32.Media.Audio.WAVEFORMATEX pAudioFormat, out global::Windows.Win32.Media.MediaFoundation.IMFAudioMediaType ppIAudioMediaType)
        {
            fixed (global::Windows.Win32.Media.Audio.WAVEFORMATEX* pAudioFormat_local = &pAudioFormat)
            {
                var __result = MFCreateAudioMediaType(pAudioFormat_local, out ppIAudioMediaType);
                return __result;
            }
        }

        /// <summary>
        /// The struct is pinned only for the duration of the call, and the native return value is
        /// passed back as it is. The cast on the pinned pointer leaves its type unchanged.
        /// </summary>
        [OverloadResolutionPriority(1)]
        [SupportedOSPlatform("windows6.0.6000")]
        public static unsafe uint MFGetUncompressedVideoFormat(in global::Windows.Win32.Media.MediaFoundation.MFVIDEOFORMAT pVideoFormat)
        {
            fixed (global::Windows.Win32.Media.MediaFoundation.MFVIDEOFORMAT* pVideoFormat_local = &pVideoFormat)
            {
                var __result = MFGetUncompressedVideoFormat((global::Windows.Win32.Media.MediaFoundation.MFVIDEOFORMAT*)pVideoFormat_local);
                return __result;
            }
        }

        /// <summary>
        /// Although the format comes in as in, the pinned pointer is the address of the caller's
        /// own variable, so the native routine works on that storage.
        /// </summary>
        [OverloadResolutionPriority(1)]
        [SupportedOSPlatform("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFInitVideoFormat(in global::Windows.Win32.Media.MediaFoundation.MFVIDEOFORMAT pVideoFormat, global::Windows.Win32.Media.MediaFoundation.MFStandardVideoFormat type)
        {
            fixed (global::Windows.Win32.Media.MediaFoundation.MFVIDEOFORMAT* pVideoFormat_local = &pVideoFormat)
            {
                var __result = MFInitVideoFormat((global::Windows.Win32.Media.MediaFoundation.MFVIDEOFORMAT*)pVideoFormat_local, type);
                return __result;
            }
        }

        /// <summary>
        /// Only the format struct is turned into a pointer; width, height and D3Dfmt pass through
        /// unchanged.
        /// </summary>
        [OverloadResolutionPriority(1)]
        [SupportedOSPlatform("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFInitVideoFormat_RGB(in global::Windows.Win32.Media.MediaFoundation.MFVIDEOFORMAT pVideoFormat, uint dwWidth, uint dwHeight, uint D3Dfmt)
        {
            fixed (global::Windows.Win32.Media.MediaFoundation.MFVIDEOFORMAT* pVideoFormat_local = &pVideoFormat)
            {
                var __result = MFInitVideoFormat_RGB((global::Windows.Win32.Media.MediaFoundation.MFVIDEOFORMAT*)pVideoFormat_local, dwWidth, dwHeight, D3Dfmt);
                return __result;
            }
        }

        /// <summary>
        /// Two nested fixed blocks pin the out uint first and the format second. Both pointers stay
        /// valid until the inner block ends, which is why the result is taken and returned inside
        /// it.
        /// </summary>
        [OverloadResolutionPriority(1)]
        [SupportedOSPlatform("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFConvertColorInfoToDXVA(out uint pdwToDXVA, in global::Windows.Win32.Media.MediaFoundation.MFVIDEOFORMAT pFromFormat)
        {
            fixed (uint* pdwToDXVA_local = &pdwToDXVA)
            {
                fixed (global::Windows.Win32.Media.MediaFoundation.MFVIDEOFORMAT* pFromFormat_local = &pFromFormat)
                {
                    var __result = MFConvertColorInfoToDXVA((uint*)pdwToDXVA_local, (global::Windows.Win32.Media.MediaFoundation.MFVIDEOFORMAT*)pFromFormat_local);
                    return __result;
                }
            }
        }

        /// <summary>
        /// This overload takes the format by ref, so the pinned pointer addresses the caller's
        /// variable and anything the native routine writes there is visible after return.
        /// </summary>
        [OverloadResolutionPriority(1)]
        [SupportedOSPlatform("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFConvertColorInfoFromDXVA(ref global::Windows.Win32.Media.MediaFoundation.MFVIDEOFORMAT pToFormat, uint dwFromDXVA)
        {
            fixed (global::Windows.Win32.Media.MediaFoundation.MFVIDEOFORMAT* pToFormat_local = &pToFormat)
            {
                var __result = MFConvertColorInfoFromDXVA((global::Windows.Win32.Media.MediaFoundation.MFVIDEOFORMAT*)pToFormat_local, dwFromDXVA);
                return __result;
            }
        }

        /// <summary>
        /// Neither span's length reaches the native call. How far the copy reads and writes in each
        /// buffer follows only from the stride, width and line arguments. An empty span pins to a
        /// null pointer.
        /// </summary>
        [OverloadResolutionPriority(1)]
        [SupportedOSPlatform("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFCopyImage(Span<byte> pDest, int lDestStride, ReadOnlySpan<byte> pSrc, int lSrcStride, uint dwWidthInBytes, uint dwLines)
        {
            fixed (byte* pDest_local = &pDest.GetPinnableReference())
            {
                fixed (byte* pSrc_local = &pSrc.GetPinnableReference())
                {
                    var __result = MFCopyImage(pDest_local, lDestStride, pSrc_local, lSrcStride, dwWidthInBytes, dwLines);
                    return __result;
                }
            }
        }

        /// <summary>
        /// Pins the source and then the destination, checks their lengths against each other, and
        /// derives one element count for both buffers.
        /// </summary>
        [SupportedOSPlatform("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFConvertFromFP16Array(Span<float> pDest, ReadOnlySpan<ushort> pSrc)
        {
            fixed (ushort* pSrc_local = &pSrc.GetPinnableReference())
            {
                fixed (float* pDest_local = &pDest.GetPinnableReference())
                {
                    // Only a mismatch between two non-empty spans is rejected. For example, a
                    // destination of 4 floats with a source of 3 halves throws, and equal lengths
                    // of 4 pass.
                    if (!pDest.IsEmpty && !pSrc.IsEmpty && pDest.Length != pSrc.Length)
                    {
                        throw new ArgumentException();
                    }

                    // The count is the source length, or the destination length when the source is
                    // empty. For example, pSrc 0 with pDest 5 gives 5, and pSrc 6 with pDest 0
                    // gives 6.
                    var __result = MFConvertFromFP16Array(pDest_local, pSrc_local, pSrc.IsEmpty ? (uint)pDest.Length : (uint)pSrc.Length);
                    return __result;
                }
            }
        }

        /// <summary>
        /// Mirror of MFConvertFromFP16Array with the element types swapped: floats come in, and
        /// 16-bit halves go out as ushort values.
        /// </summary>
        [SupportedOSPlatform("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFConvertToFP16Array(Span<ushort> pDest, ReadOnlySpan<float> pSrc)
        {
            fixed (float* pSrc_local = &pSrc.GetPinnableReference())
            {
                fixed (ushort* pDest_local = &pDest.GetPinnableReference())
                {
                    // As in the other direction, the check throws only when both spans are
                    // non-empty and their lengths differ.
                    if (!pDest.IsEmpty && !pSrc.IsEmpty && pDest.Length != pSrc.Length)
                    {
                        throw new ArgumentException();
                    }

                    // The count follows the same rule as the other direction: the source length,
                    // or the destination length when the source is empty.
                    var __result = MFConvertToFP16Array(pDest_local, pSrc_local, pSrc.IsEmpty ? (uint)pDest.Length : (uint)pSrc.Length);
                    return __result;
                }
            }
        }

        /// <summary>
        /// The out CLSID is pinned before the in protection-system ID. The nesting order of the
        /// fixed blocks does not change where each pointer goes in the call.
        /// </summary>
        [OverloadResolutionPriority(1)]
        [SupportedOSPlatform("windows8.0")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFGetContentProtectionSystemCLSID(in global::System.Guid guidProtectionSystemID, out global::System.Guid pclsid)
        {
            fixed (global::System.Guid* pclsid_local = &pclsid)
            {
                fixed (global::System.Guid* guidProtectionSystemID_local = &guidProtectionSystemID)
                {
                    var __result = MFGetContentProtectionSystemCLSID(guidProtectionSystemID_local, pclsid_local);
                    return __result;
                }
            }
        }

        /// <summary>
        /// The merge flag comes back through a pinned out BOOL, and both samples pass through
        /// unchanged as interface references.
        /// </summary>
        [OverloadResolutionPriority(1)]
        [SupportedOSPlatform("windows10.0.19041")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFCombineSamples(global::Windows.Win32.Media.MediaFoundation.IMFSample pSample, global::Windows.Win32.Media.MediaFoundation.IMFSample pSampleToAdd, uint dwMaxMergedDurationInMS, out global::Windows.Win32.Foundation.BOOL pMerged)
        {
            fixed (global::Windows.Win32.Foundation.BOOL* pMerged_local = &pMerged)
            {
                var __result = MFCombineSamples(pSample, pSampleToAdd, dwMaxMergedDurationInMS, pMerged_local);
                return __result;
            }
        }

        /// <summary>
        /// The array's length is passed as the output capacity, or 0 when the array is null. The
        /// count is pinned so the native call can write into it.
        /// </summary>
        [SupportedOSPlatform("windows10.0.19041")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFSplitSample(global::Windows.Win32.Media.MediaFoundation.IMFSample pSample, global::Windows.Win32.Media.MediaFoundation.IMFSample[] pOutputSamples, out uint pdwOutputSampleCount)
        {
            fixed (uint* pdwOutputSampleCount_local = &pdwOutputSampleCount)
            {
                var __result = MFSplitSample(pSample, pOutputSamples, (uint)(pOutputSamples?.Length ?? 0), pdwOutputSampleCount_local);
                return __result;
            }
        }

        /// <summary>
        /// Preferred over the handle-less overload. phwo is created before the native call, owning
        /// a zero value, and afterwards it takes whatever handle value the call left in the local.
        /// </summary>
        [OverloadResolutionPriority(1)]
        [SupportedOSPlatform("windows5.0")]
        public static unsafe uint waveOutOpen(out waveOutCloseSafeHandle phwo, uint uDeviceID, in global::Windows.Win32.Media.Audio.WAVEFORMATEX pwfx, [Optional] UIntPtr dwCallback, [Optional] UIntPtr dwInstance, global::Windows.Win32.Media.Audio.MIDI_WAVE_OPEN_TYPE fdwOpen)
        {
            fixed (global::Windows.Win32.Media.Audio.WAVEFORMATEX* pwfx_local = &pwfx)
            {
                // ownsHandle is true, so the SafeHandle takes ownership of the value it will later
                // hold.
                phwo = new waveOutCloseSafeHandle((IntPtr)0, true);
                global::Windows.Win32.Media.Audio.HWAVEOUT phwo_local;
                // The native call writes the new device handle into a stack local, because the
                // SafeHandle has no field address the native code could write through.
                var __result = waveOutOpen(&phwo_local, uDeviceID, pwfx_local, dwCallback, dwInstance, fdwOpen);
                // InitHandle runs after every call whatever the returned status, so callers should
                // test the status before relying on phwo.
                Marshal.InitHandle(phwo, (IntPtr)phwo_local);
                return __result;
            }
        }

        /// <summary>
        /// A null handle pointer is passed, so this overload never gets a device handle back and
        /// returns only the status. The uint cast does not change the value.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        public static unsafe uint waveOutOpen(uint uDeviceID, in global::Windows.Win32.Media.Audio.WAVEFORMATEX pwfx, [Optional] UIntPtr dwCallback, [Optional] UIntPtr dwInstance, global::Windows.Win32.Media.Audio.MIDI_WAVE_OPEN_TYPE fdwOpen)
        {
            fixed (global::Windows.Win32.Media.Audio.WAVEFORMATEX* pwfx_local = &pwfx)
            {
                var __result = waveOutOpen(default(global::Windows.Win32.Media.Audio.HWAVEOUT*), uDeviceID, pwfx_local, dwCallback, dwInstance, fdwOpen);
                return (uint)__result;
            }
        }

        /// <summary>
        /// Keeps a reference on hwo for the whole native call. DangerousAddRef sets hwoAddRef only
        /// once the count has actually been raised, and the finally releases only in that case, so
        /// every release matches an add.
        /// </summary>
        [OverloadResolutionPriority(1)]
        [SupportedOSPlatform("windows5.0")]
        public static uint waveOutReset(SafeHandle hwo)
        {
            bool hwoAddRef = false;
            try
            {
                global::Windows.Win32.Media.Audio.HWAVEOUT __hwo_local;
                // A null SafeHandle throws ArgumentNullException inside the try. hwoAddRef is
                // still false at that point, so the finally releases nothing.
                if (hwo is not null)
                {
                    hwo.DangerousAddRef(ref hwoAddRef);
                    // The raw value is read only after AddRef succeeds, so the SafeHandle cannot
                    // be released between this read and the native call.
                    __hwo_local = (global::Windows.Win32.Media.Audio.HWAVEOUT)hwo.DangerousGetHandle();
                }
                else
                {
                    throw new ArgumentNullException(nameof(hwo));
                }

                var __result = waveOutReset(__hwo_local);
                return __result;
            }
            finally
            {
                if (hwoAddRef)
                {
                    hwo.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// Uses the same add-ref, call and release sequence as waveOutReset, around the restart
        /// call.
        /// </summary>
        [OverloadResolutionPriority(1)]
        [SupportedOSPlatform("windows5.0")]
        public static uint waveOutRestart(SafeHandle hwo)
        {
            bool hwoAddRef = false;
            try
            {
                global::Windows.Win32.Media.Audio.HWAVEOUT __hwo_local;
                if (hwo is not null)
                {
                    hwo.DangerousAddRef(ref hwoAddRef);
                    __hwo_local = (global::Windows.Win32.Media.Audio.HWAVEOUT)hwo.DangerousGetHandle();
                }
                else
                {
                    throw new ArgumentNullException(nameof(hwo));
                }

                var __result = waveOutRestart(__hwo_local);
                return __result;
            }
            finally
            {
                if (hwoAddRef)
                {
                    hwo.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// The header bytes are pinned before the handle is add-refed, and both stay held until the
        /// native call returns. The null-handle throw still passes through the finally, which then
        /// has nothing to release.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        public static unsafe uint waveOutPrepareHeader(SafeHandle hwo, Span<byte> pwh)
        {
            bool hwoAddRef = false;
            try
            {
                fixed (byte* pwh_local = &pwh.GetPinnableReference())
                {
                    global::Windows.Win32.Media.Audio.HWAVEOUT __hwo_local;
                    if (hwo is not null)
                    {
                        hwo.DangerousAddRef(ref hwoAddRef);
                        __hwo_local = (global::Windows.Win32.Media.Audio.HWAVEOUT)hwo.DangerousGetHandle();
                    }
                    else
                    {
                        throw new ArgumentNullException(nameof(hwo));
                    }

                    // The header size is the span's length in bytes, so a span cut from one
                    // WAVEHDR passes that struct's full size.
                    var __result = waveOutPrepareHeader(__hwo_local, (global::Windows.Win32.Media.Audio.WAVEHDR*)pwh_local, (uint)pwh.Length);
                    return __result;
                }
            }
            finally
            {
                if (hwoAddRef)
                {
                    hwo.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// Wraps one WAVEHDR as a byte span over the caller's variable. The native call sees the
        /// caller's storage, and the size comes out as the size of WAVEHDR.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        public static uint waveOutPrepareHeader(SafeHandle hwo, ref global::Windows.Win32.Media.Audio.WAVEHDR pwh)
        {
            return waveOutPrepareHeader(hwo, MemoryMarshal.AsBytes(new Span<global::Windows.Win32.Media.Audio.WAVEHDR>(ref pwh)));
        }

        /// <summary>
        /// Same shape as waveOutPrepareHeader: pin the header bytes, add-ref the handle, and pass
        /// the byte length as the header size.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        public static unsafe uint waveOutWrite(SafeHandle hwo, Span<byte> pwh)
        {
            bool hwoAddRef = false;
            try
            {
                fixed (byte* pwh_local = &pwh.GetPinnableReference())
                {
                    global::Windows.Win32.Media.Audio.HWAVEOUT __hwo_local;
                    if (hwo is not null)
                    {
                        hwo.DangerousAddRef(ref hwoAddRef);
                        __hwo_local = (global::Windows.Win32.Media.Audio.HWAVEOUT)hwo.DangerousGetHandle();
                    }
                    else
                    {
                        throw new ArgumentNullException(nameof(hwo));
                    }

                    var __result = waveOutWrite(__hwo_local, (global::Windows.Win32.Media.Audio.WAVEHDR*)pwh_local, (uint)pwh.Length);
                    return __result;
                }
            }
            finally
            {
                if (hwoAddRef)
                {
                    hwo.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// Forwards a single header as bytes, exactly as the ref overload of waveOutPrepareHeader
        /// does.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        public static uint waveOutWrite(SafeHandle hwo, ref global::Windows.Win32.Media.Audio.WAVEHDR pwh)
        {
            return waveOutWrite(hwo, MemoryMarshal.AsBytes(new Span<global::Windows.Win32.Media.Audio.WAVEHDR>(ref pwh)));
        }

        /// <summary>
        /// Pins the out struct but passes cbwoc through from the caller. Unlike the out overload of
        /// waveInGetDevCapsW, the size given to the native call is not derived from the struct.
        /// </summary>
        [OverloadResolutionPriority(1)]
        public static unsafe uint waveOutGetDevCapsW(UIntPtr uDeviceID, out global::Windows.Win32.Media.Audio.WAVEOUTCAPSW pwoc, uint cbwoc)
        {
            fixed (global::Windows.Win32.Media.Audio.WAVEOUTCAPSW* pwoc_local = &pwoc)
            {
                var __result = waveOutGetDevCapsW(uDeviceID, pwoc_local, cbwoc);
                return __result;
            }
        }

        /// <summary>
        /// Pins the MMTIME bytes and passes their length as the structure size, using the same
        /// handle pattern as the other waveOut wrappers.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        public static unsafe uint waveOutGetPosition(SafeHandle hwo, Span<byte> pmmt)
        {
            bool hwoAddRef = false;
            try
            {
                fixed (byte* pmmt_local = &pmmt.GetPinnableReference())
                {
                    global::Windows.Win32.Media.Audio.HWAVEOUT __hwo_local;
                    if (hwo is not null)
                    {
                        hwo.DangerousAddRef(ref hwoAddRef);
                        __hwo_local = (global::Windows.Win32.Media.Audio.HWAVEOUT)hwo.DangerousGetHandle();
                    }
                    else
                    {
                        throw new ArgumentNullException(nameof(hwo));
                    }

                    var __result = waveOutGetPosition(__hwo_local, (global::Windows.Win32.Media.MMTIME*)pmmt_local, (uint)pmmt.Length);
                    return __result;
                }
            }
            finally
            {
                if (hwoAddRef)
                {
                    hwo.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// One MMTIME viewed as bytes, so the size passed is that of the whole struct: wType plus
        /// the union.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        public static uint waveOutGetPosition(SafeHandle hwo, ref global::Windows.Win32.Media.MMTIME pmmt)
        {
            return waveOutGetPosition(hwo, MemoryMarshal.AsBytes(new Span<global::Windows.Win32.Media.MMTIME>(ref pmmt)));
        }

        /// <summary>
        /// Input-side counterpart of waveOutWrite's span overload, operating on an HWAVEIN taken
        /// from hwi.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        public static unsafe uint waveInAddBuffer(SafeHandle hwi, Span<byte> pwh)
        {
            bool hwiAddRef = false;
            try
            {
                fixed (byte* pwh_local = &pwh.GetPinnableReference())
                {
                    global::Windows.Win32.Media.Audio.HWAVEIN __hwi_local;
                    if (hwi is not null)
                    {
                        hwi.DangerousAddRef(ref hwiAddRef);
                        __hwi_local = (global::Windows.Win32.Media.Audio.HWAVEIN)hwi.DangerousGetHandle();
                    }
                    else
                    {
                        throw new ArgumentNullException(nameof(hwi));
                    }

                    var __result = waveInAddBuffer(__hwi_local, (global::Windows.Win32.Media.Audio.WAVEHDR*)pwh_local, (uint)pwh.Length);
                    return __result;
                }
            }
            finally
            {
                if (hwiAddRef)
                {
                    hwi.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// Forwards the caller's WAVEHDR as a one-struct byte span, in the same way as the
        /// output-side ref overloads.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        public static uint waveInAddBuffer(SafeHandle hwi, ref global::Windows.Win32.Media.Audio.WAVEHDR pwh)
        {
            return waveInAddBuffer(hwi, MemoryMarshal.AsBytes(new Span<global::Windows.Win32.Media.Audio.WAVEHDR>(ref pwh)));
        }

        /// <summary>
        /// Mirrors the owning waveOutOpen overload. The SafeHandle starts out owning zero, the
        /// native call writes into a local, and InitHandle copies that value in after any status.
        /// </summary>
        [OverloadResolutionPriority(1)]
        [SupportedOSPlatform("windows5.0")]
        public static unsafe uint waveInOpen(out waveInCloseSafeHandle phwi, uint uDeviceID, in global::Windows.Win32.Media.Audio.WAVEFORMATEX pwfx, [Optional] UIntPtr dwCallback, [Optional] UIntPtr dwInstance, global::Windows.Win32.Media.Audio.MIDI_WAVE_OPEN_TYPE fdwOpen)
        {
            fixed (global::Windows.Win32.Media.Audio.WAVEFORMATEX* pwfx_local = &pwfx)
            {
                phwi = new waveInCloseSafeHandle((IntPtr)0, true);
                global::Windows.Win32.Media.Audio.HWAVEIN phwi_local;
                var __result = waveInOpen(&phwi_local, uDeviceID, pwfx_local, dwCallback, dwInstance, fdwOpen);
                Marshal.InitHandle(phwi, (IntPtr)phwi_local);
                return __result;
            }
        }

        /// <summary>
        /// Passes a null HWAVEIN pointer, so no input handle is returned and only the status comes
        /// back.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        public static unsafe uint waveInOpen(uint uDeviceID, in global::Windows.Win32.Media.Audio.WAVEFORMATEX pwfx, [Optional] UIntPtr dwCallback, [Optional] UIntPtr dwInstance, global::Windows.Win32.Media.Audio.MIDI_WAVE_OPEN_TYPE fdwOpen)
        {
            fixed (global::Windows.Win32.Media.Audio.WAVEFORMATEX* pwfx_local = &pwfx)
            {
                var __result = waveInOpen(default(global::Windows.Win32.Media.Audio.HWAVEIN*), uDeviceID, pwfx_local, dwCallback, dwInstance, fdwOpen);
                return (uint)__result;
            }
        }

        /// <summary>
        /// Uses the same guarded sequence as waveOutReset: a null hwi throws before any add-ref,
        /// and a release happens only after a successful DangerousAddRef.
        /// </summary>
        [OverloadResolutionPriority(1)]
        [SupportedOSPlatform("windows5.0")]
        public static uint waveInReset(SafeHandle hwi)
        {
            bool hwiAddRef = false;
            try
            {
                global::Windows.Win32.Media.Audio.HWAVEIN __hwi_local;
                if (hwi is not null)
                {
                    hwi.DangerousAddRef(ref hwiAddRef);
                    __hwi_local = (global::Windows.Win32.Media.Audio.HWAVEIN)hwi.DangerousGetHandle();
                }
                else
                {
                    throw new ArgumentNullException(nameof(hwi));
                }

                var __result = waveInReset(__hwi_local);
                return __result;
            }
            finally
            {
                if (hwiAddRef)
                {
                    hwi.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// Holds a reference on hwi across the start call, using the same add-ref and
        /// conditional-release pattern.
        /// </summary>
        [OverloadResolutionPriority(1)]
        [SupportedOSPlatform("windows5.0")]
        public static uint waveInStart(SafeHandle hwi)
        {
            bool hwiAddRef = false;
            try
            {
                global::Windows.Win32.Media.Audio.HWAVEIN __hwi_local;
                if (hwi is not null)
                {
                    hwi.DangerousAddRef(ref hwiAddRef);
                    __hwi_local = (global::Windows.Win32.Media.Audio.HWAVEIN)hwi.DangerousGetHandle();
                }
                else
                {
                    throw new ArgumentNullException(nameof(hwi));
                }

                var __result = waveInStart(__hwi_local);
                return __result;
            }
            finally
            {
                if (hwiAddRef)
                {
                    hwi.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// Holds a reference on hwi across the stop call, in the same way.
        /// </summary>
        [OverloadResolutionPriority(1)]
        [SupportedOSPlatform("windows5.0")]
        public static uint waveInStop(SafeHandle hwi)
        {
            bool hwiAddRef = false;
            try
            {
                global::Windows.Win32.Media.Audio.HWAVEIN __hwi_local;
                if (hwi is not null)
                {
                    hwi.DangerousAddRef(ref hwiAddRef);
                    __hwi_local = (global::Windows.Win32.Media.Audio.HWAVEIN)hwi.DangerousGetHandle();
                }
                else
                {
                    throw new ArgumentNullException(nameof(hwi));
                }

                var __result = waveInStop(__hwi_local);
                return __result;
            }
            finally
            {
                if (hwiAddRef)
                {
                    hwi.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// Pins the header bytes, then add-refs hwi, and passes the span's byte length as the
        /// header size. An empty span gives a null header pointer with size 0.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        public static unsafe uint waveInPrepareHeader(SafeHandle hwi, Span<byte> pwh)
        {
            bool hwiAddRef = false;
            try
            {
                fixed (byte* pwh_local = &pwh.GetPinnableReference())
                {
                    global::Windows.Win32.Media.Audio.HWAVEIN __hwi_local;
                    if (hwi is not null)
                    {
                        hwi.DangerousAddRef(ref hwiAddRef);
                        __hwi_local = (global::Windows.Win32.Media.Audio.HWAVEIN)hwi.DangerousGetHandle();
                    }
                    else
                    {
                        throw new ArgumentNullException(nameof(hwi));
                    }

                    var __result = waveInPrepareHeader(__hwi_local, (global::Windows.Win32.Media.Audio.WAVEHDR*)pwh_local, (uint)pwh.Length);
                    return __result;
                }
            }
            finally
            {
                if (hwiAddRef)
                {
                    hwi.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// Forwards one WAVEHDR as bytes over the caller's variable to the span overload.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        public static uint waveInPrepareHeader(SafeHandle hwi, ref global::Windows.Win32.Media.Audio.WAVEHDR pwh)
        {
            return waveInPrepareHeader(hwi, MemoryMarshal.AsBytes(new Span<global::Windows.Win32.Media.Audio.WAVEHDR>(ref pwh)));
        }

        /// <summary>
        /// Same pin, add-ref and call order as waveInPrepareHeader, around the unprepare call.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        public static unsafe uint waveInUnprepareHeader(SafeHandle hwi, Span<byte> pwh)
        {
            bool hwiAddRef = false;
            try
            {
                fixed (byte* pwh_local = &pwh.GetPinnableReference())
                {
                    global::Windows.Win32.Media.Audio.HWAVEIN __hwi_local;
                    if (hwi is not null)
                    {
                        hwi.DangerousAddRef(ref hwiAddRef);
                        __hwi_local = (global::Windows.Win32.Media.Audio.HWAVEIN)hwi.DangerousGetHandle();
                    }
                    else
                    {
                        throw new ArgumentNullException(nameof(hwi));
                    }

                    var __result = waveInUnprepareHeader(__hwi_local, (global::Windows.Win32.Media.Audio.WAVEHDR*)pwh_local, (uint)pwh.Length);
                    return __result;
                }
            }
            finally
            {
                if (hwiAddRef)
                {
                    hwi.DangerousRelease();
                }
            }
        }

        /// <summary>
        /// Forwards the caller's single WAVEHDR as a byte span, so the size passed equals the
        /// struct size.
        /// </summary>
        [SupportedOSPlatform("windows5.0")]
        public static uint waveInUnprepareHeader(SafeHandle hwi, ref global::Windows.Win32.Media.Audio.WAVEHDR pwh)
        {
            return waveInUnprepareHeader(hwi, MemoryMarshal.AsBytes(new Span<global::Windows.Win32.Media.Audio.WAVEHDR>(ref pwh)));
        }

        /// <summary>
        /// The span's length becomes the caps size, so the number of bytes the native call may fill
        /// is set by the caller's buffer.
        /// </summary>
        public static unsafe uint waveInGetDevCapsW(UIntPtr uDeviceID, Span<byte> pwic)
        {
            fixed (byte* pwic_local = &pwic.GetPinnableReference())
            {
                var __result = waveInGetDevCapsW(uDeviceID, (global::Windows.Win32.Media.Audio.WAVEINCAPSW*)pwic_local, (uint)pwic.Length);
                return __result;
            }
        }

        public static uint waveInGetDevCapsW(UIntPtr uDeviceID, out global::Windows.Win32.Media.Audio.WAVEINCAPSW pwic)
        {
            // An out parameter must be definitely assigned before a span can refer to it. Zeroing
            // it also means that any field the call leaves unwritten reads as zero.
            pwic = default;
            // The span covers exactly one struct, so the size passed is the size of WAVEINCAPSW.
            return waveInGetDevCapsW(uDeviceID, MemoryMarshal.AsBytes(new Span<global::Windows.Win32.Media.Audio.WAVEINCAPSW>(ref pwic)));
        }

    }
}
