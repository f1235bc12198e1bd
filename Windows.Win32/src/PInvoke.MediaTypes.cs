/*
 * Adds managed-friendly overloads to the partial PInvoke class for Media Foundation functions.
 * Most of them pin their managed arguments with fixed and forward to the pointer-based overload of
 * the same name, returning that call's HRESULT unchanged. The managed arguments include in Guids,
 * out scalars and pointers, strings and spans. A span becomes a pointer plus a uint length, a
 * string becomes a PCWSTR, and an in struct becomes a byte span through MemoryMarshal.AsBytes, so
 * some overloads chain through one another before reaching native code. Pins last only until the
 * inner call returns. SupportedOSPlatform marks the minimum Windows version for the platform
 * analyzer, and OverloadResolutionPriority(1) makes the compiler prefer the marked overload when a
 * call fits several.
 */
namespace Windows.Win32
{
    public static partial class PInvoke
    {
        /// <summary>
        /// Pins riid so the native side receives a Guid pointer. punkDevice stays a plain object,
        /// and the buffer comes back through ppBuffer, which the inner overload fills directly. The
        /// priority attribute makes a call with a Guid variable bind here rather than to an equally
        /// applicable overload.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFCreateDXGICrossAdapterBuffer(in global::System.Guid riid, object punkDevice, global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMediaType, uint uSubresource, out global::Windows.Win32.Media.MediaFoundation.IMFMediaBuffer ppBuffer)
        {
            // The pinned address is valid only inside this block, and the native call completes
            // before the block exits.
            fixed (global::System.Guid* pRiid = &riid)
            {
                return MFCreateDXGICrossAdapterBuffer(pRiid, punkDevice, pMediaType, uSubresource, out ppBuffer);
            }
        }

        /// <summary>
        /// Returns the allocator as an untyped void*, with its interface chosen by riid. Both the
        /// out slot and the Guid are pinned so the native function can write through a void**.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows8.0")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFCreateVideoSampleAllocatorEx(in global::System.Guid riid, out void* ppSampleAllocator)
        {
            // Pinning &ppSampleAllocator hands the native side the caller's own storage, so the
            // pointer it writes lands in the caller's variable with no copy-back step.
            fixed (void** pPpSampleAllocator = &ppSampleAllocator)
            {
                fixed (global::System.Guid* pRiid = &riid)
                {
                    return MFCreateVideoSampleAllocatorEx(pRiid, pPpSampleAllocator);
                }
            }
        }

        /// <summary>
        /// Returns the reset token through a pinned uint, while the manager interface itself comes
        /// out through the inner overload's out parameter.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows8.0")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFCreateDXGIDeviceManager(out uint resetToken, out global::Windows.Win32.Media.MediaFoundation.IMFDXGIDeviceManager ppDeviceManager)
        {
            fixed (uint* pResetToken = &resetToken)
            {
                return MFCreateDXGIDeviceManager(pResetToken, out ppDeviceManager);
            }
        }

        /// <summary>
        /// Reads the manager's mode into the caller's enum slot by pinning it. pDeviceManager is
        /// forwarded as an object without conversion here.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFGetDXGIDeviceManageMode(object pDeviceManager, out global::Windows.Win32.Media.MediaFoundation.MF_DXGI_DEVICE_MANAGER_MODE mode)
        {
            fixed (global::Windows.Win32.Media.MediaFoundation.MF_DXGI_DEVICE_MANAGER_MODE* pMode = &mode)
            {
                return MFGetDXGIDeviceManageMode(pDeviceManager, pMode);
            }
        }

        /// <summary>
        /// Passes the serialized attribute bytes as a pointer and a length taken from one span, so
        /// the length always matches the buffer given.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFInitAttributesFromBlob(global::Windows.Win32.Media.MediaFoundation.IMFAttributes pAttributes, global::System.ReadOnlySpan<byte> pBuf)
        {
            // GetPinnableReference on an empty span yields a null reference, so pBufLocal is null
            // with a length of 0 in that case.
            fixed (byte* pBufLocal = &pBuf.GetPinnableReference())
            {
                // Span.Length is never negative, so the uint cast keeps its value; for example, a
                // 128-byte span sends 128.
                return MFInitAttributesFromBlob(pAttributes, pBufLocal, (uint)pBuf.Length);
            }
        }

        /// <summary>
        /// Writes the blob size into pcbBufSize through a pinned pointer. This pairs with
        /// MFGetAttributesAsBlob, whose buffer length comes solely from the span passed to it.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFGetAttributesAsBlobSize(global::Windows.Win32.Media.MediaFoundation.IMFAttributes pAttributes, out uint pcbBufSize)
        {
            fixed (uint* pCbBufSize = &pcbBufSize)
            {
                return MFGetAttributesAsBlobSize(pAttributes, pCbBufSize);
            }
        }

        /// <summary>
        /// Writable counterpart of MFInitAttributesFromBlob: the native function gets the span's
        /// start and its length as the buffer capacity, so the span itself decides how much room is
        /// reported.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFGetAttributesAsBlob(global::Windows.Win32.Media.MediaFoundation.IMFAttributes pAttributes, global::System.Span<byte> pBuf)
        {
            // An empty span again yields a null pointer with a zero length.
            fixed (byte* pBufLocal = &pBuf.GetPinnableReference())
            {
                return MFGetAttributesAsBlob(pAttributes, pBufLocal, (uint)pBuf.Length);
            }
        }

        /// <summary>
        /// clsidMFT and guidCategory are passed by value and pszName is already a PWSTR, so only
        /// the two type-info spans need pinning. Each span becomes a count plus a pointer. For
        /// example, two input entries and an empty output span send 2, a pointer, 0 and null.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFTRegister(global::System.Guid clsidMFT, global::System.Guid guidCategory, global::Windows.Win32.Foundation.PWSTR pszName, uint Flags, [global::System.Runtime.InteropServices.OptionalAttribute] global::System.ReadOnlySpan<global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO> pInputTypes, [global::System.Runtime.InteropServices.OptionalAttribute] global::System.ReadOnlySpan<global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO> pOutputTypes, [global::System.Runtime.InteropServices.OptionalAttribute] global::Windows.Win32.Media.MediaFoundation.IMFAttributes pAttributes)
        {
            // Both pins stay open for the whole native call, and the nesting order has no effect
            // on the arguments sent.
            fixed (global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO* pOutputTypesLocal = &pOutputTypes.GetPinnableReference())
            {
                fixed (global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO* pInputTypesLocal = &pInputTypes.GetPinnableReference())
                {
                    // Counts come from the spans' lengths, so each count always matches the array
                    // pointer beside it.
                    return MFTRegister(clsidMFT, guidCategory, pszName, Flags, (uint)pInputTypes.Length, pInputTypesLocal, (uint)pOutputTypes.Length, pOutputTypesLocal, pAttributes);
                }
            }
        }

        /// <summary>
        /// Unlike MFTRegister, the category arrives as an in Guid and the name as a managed string,
        /// so the Guid, the string and both spans are all pinned before the call.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.1")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFTRegisterLocal(global::Windows.Win32.System.Com.IClassFactory pClassFactory, in global::System.Guid guidCategory, string pszName, uint Flags, [global::System.Runtime.InteropServices.OptionalAttribute] global::System.ReadOnlySpan<global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO> pInputTypes, [global::System.Runtime.InteropServices.OptionalAttribute] global::System.ReadOnlySpan<global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO> pOutputTypes)
        {
            fixed (global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO* pOutputTypesLocal = &pOutputTypes.GetPinnableReference())
            {
                fixed (global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO* pInputTypesLocal = &pInputTypes.GetPinnableReference())
                {
                    // Fixing a string gives a pointer to its first char, and .NET strings end in a
                    // null char, so the pointer works as a PCWSTR. A null string yields a null
                    // pointer.
                    fixed (char* pszNameLocal = pszName)
                    {
                        fixed (global::System.Guid* pGuidCategory = &guidCategory)
                        {
                            // The cast only relabels the char pointer as PCWSTR; no copy of the
                            // name is made.
                            return MFTRegisterLocal(pClassFactory, pGuidCategory, (global::Windows.Win32.Foundation.PCWSTR)pszNameLocal, Flags, (uint)pInputTypes.Length, pInputTypesLocal, (uint)pOutputTypes.Length, pOutputTypesLocal);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as MFTRegisterLocal but identifies the transform by clisdMFT,
        /// an in Guid that is pinned as the innermost fixed.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.1")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFTRegisterLocalByCLSID(in global::System.Guid clisdMFT, in global::System.Guid guidCategory, string pszName, uint Flags, [global::System.Runtime.InteropServices.OptionalAttribute] global::System.ReadOnlySpan<global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO> pInputTypes, [global::System.Runtime.InteropServices.OptionalAttribute] global::System.ReadOnlySpan<global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO> pOutputTypes)
        {
            fixed (global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO* pOutputTypesLocal = &pOutputTypes.GetPinnableReference())
            {
                fixed (global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO* pInputTypesLocal = &pInputTypes.GetPinnableReference())
                {
                    fixed (char* pszNameLocal = pszName)
                    {
                        fixed (global::System.Guid* pGuidCategory = &guidCategory)
                        {
                            // Five pins nest here, and all of them remain in force until
                            // MFTRegisterLocalByCLSID returns.
                            fixed (global::System.Guid* pClisdMFT = &clisdMFT)
                            {
                                return MFTRegisterLocalByCLSID(pClisdMFT, pGuidCategory, (global::Windows.Win32.Foundation.PCWSTR)pszNameLocal, Flags, (uint)pInputTypes.Length, pInputTypesLocal, (uint)pOutputTypes.Length, pOutputTypesLocal);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Already takes raw pointers, so nothing is pinned: the arguments go unchanged to
        /// _win32MFTEnumEx and its HRESULT is returned. The caller handles the returned activation
        /// array and pnumMFTActivate itself, with no managed marshalling on the way back.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.1")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFTEnumEx(global::System.Guid guidCategory, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U4)] global::Windows.Win32.Media.MediaFoundation.MFT_ENUM_FLAG Flags, [global::System.Runtime.InteropServices.OptionalAttribute] global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO* pInputType, [global::System.Runtime.InteropServices.OptionalAttribute] global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO* pOutputType, out global::Windows.Win32.Media.MediaFoundation.IMFActivate_unmanaged** pppMFTActivate, uint* pnumMFTActivate)
        {
            return _win32MFTEnumEx(guidCategory, Flags, pInputType, pOutputType, out pppMFTActivate, pnumMFTActivate);
        }

        /// <summary>
        /// Has the same pass-through shape as MFTEnumEx with an extra pAttributes argument, and
        /// everything is forwarded to _win32MFTEnum2 unchanged.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows10.0.10240")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFTEnum2(global::System.Guid guidCategory, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U4)] global::Windows.Win32.Media.MediaFoundation.MFT_ENUM_FLAG Flags, [global::System.Runtime.InteropServices.OptionalAttribute] global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO* pInputType, [global::System.Runtime.InteropServices.OptionalAttribute] global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO* pOutputType, [global::System.Runtime.InteropServices.OptionalAttribute] global::Windows.Win32.Media.MediaFoundation.IMFAttributes pAttributes, out global::Windows.Win32.Media.MediaFoundation.IMFActivate_unmanaged** pppMFTActivate, uint* pnumMFTActivate)
        {
            return _win32MFTEnum2(guidCategory, Flags, pInputType, pOutputType, pAttributes, out pppMFTActivate, pnumMFTActivate);
        }

        /// <summary>
        /// Returns the name, both type arrays and their counts through five pinned out slots, plus
        /// the attributes through the inner overload's out. The type arrays come back as raw
        /// pointers, so the caller reads pcInputTypes entries from ppInputTypes itself.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFTGetInfo(global::System.Guid clsidMFT, out global::Windows.Win32.Foundation.PWSTR pszName, out global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO* ppInputTypes, out uint pcInputTypes, out global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO* ppOutputTypes, out uint pcOutputTypes, out global::Windows.Win32.Media.MediaFoundation.IMFAttributes ppAttributes)
        {
            // The pins cover the caller's out variables, so whatever the native side writes there
            // is what the caller sees after return.
            fixed (uint* pPcOutputTypes = &pcOutputTypes)
            {
                fixed (global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO** pPpOutputTypes = &ppOutputTypes)
                {
                    fixed (uint* pPcInputTypes = &pcInputTypes)
                    {
                        fixed (global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO** pPpInputTypes = &ppInputTypes)
                        {
                            fixed (global::Windows.Win32.Foundation.PWSTR* pPszName = &pszName)
                            {
                                return MFTGetInfo(clsidMFT, pPszName, pPpInputTypes, pPcInputTypes, pPpOutputTypes, pPcOutputTypes, out ppAttributes);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Attributes-only form: the name, the type arrays and their counts are not requested.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFTGetInfo(global::System.Guid clsidMFT, out global::Windows.Win32.Media.MediaFoundation.IMFAttributes ppAttributes)
        {
            // The casts give each null the pointer type of the native signature, so the call binds
            // to the seven-parameter pointer-based overload.
            return MFTGetInfo(clsidMFT, (global::Windows.Win32.Foundation.PWSTR*)null, (global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO**)null, (uint*)null, (global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO**)null, (uint*)null, out ppAttributes);
        }

        /// <summary>
        /// Pins the verifier bytes and the merit slot. The verifier's length goes before its
        /// pointer, as the native signature orders them.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.1")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFGetMFTMerit(object pMFT, global::System.ReadOnlySpan<byte> verifier, out uint merit)
        {
            fixed (uint* pMerit = &merit)
            {
                fixed (byte* pVerifier = &verifier.GetPinnableReference())
                {
                    // An empty verifier sends a zero length with a null pointer.
                    return MFGetMFTMerit(pMFT, (uint)verifier.Length, pVerifier, pMerit);
                }
            }
        }

        /// <summary>
        /// Pins the scheme string and passes it as a PCWSTR alongside the activation object, which
        /// is forwarded unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows8.0")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFRegisterLocalSchemeHandler(string szScheme, global::Windows.Win32.Media.MediaFoundation.IMFActivate pActivate)
        {
            fixed (char* pSzScheme = szScheme)
            {
                return MFRegisterLocalSchemeHandler((global::Windows.Win32.Foundation.PCWSTR)pSzScheme, pActivate);
            }
        }

        /// <summary>
        /// Pins both strings, and a null string becomes a null PCWSTR. The argument order puts the
        /// file extension before the MIME type, even though the pins nest the other way.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows8.0")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFRegisterLocalByteStreamHandler(string szFileExtension, string szMimeType, global::Windows.Win32.Media.MediaFoundation.IMFActivate pActivate)
        {
            fixed (char* pSzMimeType = szMimeType)
            {
                fixed (char* pSzFileExtension = szFileExtension)
                {
                    return MFRegisterLocalByteStreamHandler((global::Windows.Win32.Foundation.PCWSTR)pSzFileExtension, (global::Windows.Win32.Foundation.PCWSTR)pSzMimeType, pActivate);
                }
            }
        }

        /// <summary>
        /// Returns an object whose interface is chosen by riid as a void*. The optional
        /// pConfiguration is passed as an object unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows8.0")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFCreateMediaExtensionActivate(string szActivatableClassId, [global::System.Runtime.InteropServices.OptionalAttribute] object pConfiguration, in global::System.Guid riid, out void* ppvObject)
        {
            fixed (void** pPpvObject = &ppvObject)
            {
                fixed (global::System.Guid* pRiid = &riid)
                {
                    fixed (char* pSzActivatableClassId = szActivatableClassId)
                    {
                        return MFCreateMediaExtensionActivate((global::Windows.Win32.Foundation.PCWSTR)pSzActivatableClassId, pConfiguration, pRiid, pPpvObject);
                    }
                }
            }
        }

        /// <summary>
        /// Checks a format block against FormatType. The optional span becomes a pointer plus a
        /// length, so an empty span sends null and 0.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFValidateMediaTypeSize(global::System.Guid FormatType, [global::System.Runtime.InteropServices.OptionalAttribute] global::System.ReadOnlySpan<byte> pBlock)
        {
            fixed (byte* pBlockLocal = &pBlock.GetPinnableReference())
            {
                return MFValidateMediaTypeSize(FormatType, pBlockLocal, (uint)pBlock.Length);
            }
        }

        /// <summary>
        /// Returns an MFVIDEOFORMAT pointer and its size in bytes, with both out slots pinned so
        /// the native call writes them in place.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFCreateMFVideoFormatFromMFMediaType(global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMFType, out global::Windows.Win32.Media.MediaFoundation.MFVIDEOFORMAT* ppMFVF, out uint pcbSize)
        {
            fixed (uint* pCbSize = &pcbSize)
            {
                fixed (global::Windows.Win32.Media.MediaFoundation.MFVIDEOFORMAT** pPpMFVF = &ppMFVF)
                {
                    return MFCreateMFVideoFormatFromMFMediaType(pMFType, pPpMFVF, pCbSize);
                }
            }
        }

        /// <summary>
        /// Same call without the size: null goes in the size slot, so only the format pointer is
        /// returned.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFCreateMFVideoFormatFromMFMediaType(global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMFType, out global::Windows.Win32.Media.MediaFoundation.MFVIDEOFORMAT* ppMFVF)
        {
            fixed (global::Windows.Win32.Media.MediaFoundation.MFVIDEOFORMAT** pPpMFVF = &ppMFVF)
            {
                return MFCreateMFVideoFormatFromMFMediaType(pMFType, pPpMFVF, null);
            }
        }

        /// <summary>
        /// Returns a WAVEFORMATEX pointer and its size through pinned slots, and Flags is forwarded
        /// unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFCreateWaveFormatExFromMFMediaType(global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMFType, out global::Windows.Win32.Media.Audio.WAVEFORMATEX* ppWF, out uint pcbSize, uint Flags)
        {
            fixed (uint* pCbSize = &pcbSize)
            {
                fixed (global::Windows.Win32.Media.Audio.WAVEFORMATEX** pPpWF = &ppWF)
                {
                    return MFCreateWaveFormatExFromMFMediaType(pMFType, pPpWF, pCbSize, Flags);
                }
            }
        }

        /// <summary>
        /// Size-less variant that passes null for pcbSize, so the caller gets the pointer but not
        /// the byte count of the returned structure.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFCreateWaveFormatExFromMFMediaType(global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMFType, out global::Windows.Win32.Media.Audio.WAVEFORMATEX* ppWF, uint Flags)
        {
            fixed (global::Windows.Win32.Media.Audio.WAVEFORMATEX** pPpWF = &ppWF)
            {
                return MFCreateWaveFormatExFromMFMediaType(pMFType, pPpWF, null, Flags);
            }
        }

        /// <summary>
        /// Reinterprets the single VIDEOINFOHEADER as bytes and hands them to the byte-span
        /// overload, so the length sent is exactly the struct size. pSubtype is a nullable Guid
        /// forwarded unchanged.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFInitMediaTypeFromVideoInfoHeader(global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMFType, in global::Windows.Win32.Media.MediaFoundation.VIDEOINFOHEADER pVIH, [global::System.Runtime.InteropServices.OptionalAttribute] global::System.Nullable<global::System.Guid> pSubtype)
        {
            // new ReadOnlySpan<T>(in value) makes a one-element span over the caller's struct
            // without copying it, and AsBytes views that span as sizeof(VIDEOINFOHEADER) bytes.
            return MFInitMediaTypeFromVideoInfoHeader(pMFType, global::System.Runtime.InteropServices.MemoryMarshal.AsBytes(new global::System.ReadOnlySpan<global::Windows.Win32.Media.MediaFoundation.VIDEOINFOHEADER>(in pVIH)), pSubtype);
        }

        /// <summary>
        /// Applies the same conversion to VIDEOINFOHEADER2, so the byte length sent is that
        /// struct's size.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFInitMediaTypeFromVideoInfoHeader2(global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMFType, in global::Windows.Win32.Media.MediaFoundation.VIDEOINFOHEADER2 pVIH2, [global::System.Runtime.InteropServices.OptionalAttribute] global::System.Nullable<global::System.Guid> pSubtype)
        {
            return MFInitMediaTypeFromVideoInfoHeader2(pMFType, global::System.Runtime.InteropServices.MemoryMarshal.AsBytes(new global::System.ReadOnlySpan<global::Windows.Win32.Media.MediaFoundation.VIDEOINFOHEADER2>(in pVIH2)), pSubtype);
        }

        /// <summary>
        /// Byte-span form that lets more bytes than the bare header be passed. The pointer is cast
        /// to BITMAPINFOHEADER* and the span length tells the native side how many bytes are
        /// present. The image size and the known flag come back through pinned slots.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFCalculateBitmapImageSize(global::System.ReadOnlySpan<byte> pBMIH, out uint pcbImageSize, out global::Windows.Win32.Foundation.BOOL pbKnown)
        {
            fixed (global::Windows.Win32.Foundation.BOOL* pPbKnown = &pbKnown)
            {
                fixed (uint* pCbImageSize = &pcbImageSize)
                {
                    fixed (byte* pBMIHLocal = &pBMIH.GetPinnableReference())
                    {
                        // The cast only changes the pointer's type, and the real byte count
                        // travels alongside it as the second argument.
                        return MFCalculateBitmapImageSize((global::Windows.Win32.Graphics.Gdi.BITMAPINFOHEADER*)pBMIHLocal, (uint)pBMIH.Length, pCbImageSize, pPbKnown);
                    }
                }
            }
        }

        /// <summary>
        /// Struct form: the header becomes a 40-byte span, which is sizeof(BITMAPINFOHEADER), and
        /// goes through the byte-span overload above, so it never carries bytes past the header.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFCalculateBitmapImageSize(in global::Windows.Win32.Graphics.Gdi.BITMAPINFOHEADER pBMIH, out uint pcbImageSize, out global::Windows.Win32.Foundation.BOOL pbKnown)
        {
            return MFCalculateBitmapImageSize(global::System.Runtime.InteropServices.MemoryMarshal.AsBytes<global::Windows.Win32.Graphics.Gdi.BITMAPINFOHEADER>(new global::System.ReadOnlySpan<global::Windows.Win32.Graphics.Gdi.BITMAPINFOHEADER>(in pBMIH)), out pcbImageSize, out pbKnown);
        }

        /// <summary>
        /// Same as the three-output byte-span form, but it passes null for the pbKnown slot.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFCalculateBitmapImageSize(global::System.ReadOnlySpan<byte> pBMIH, out uint pcbImageSize)
        {
            fixed (uint* pCbImageSize = &pcbImageSize)
            {
                fixed (byte* pBMIHLocal = &pBMIH.GetPinnableReference())
                {
                    return MFCalculateBitmapImageSize((global::Windows.Win32.Graphics.Gdi.BITMAPINFOHEADER*)pBMIHLocal, (uint)pBMIH.Length, pCbImageSize, null);
                }
            }
        }

        /// <summary>
        /// Struct form of the two-output variant, which chains through the byte-span overload just
        /// above with a length equal to the header size.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFCalculateBitmapImageSize(in global::Windows.Win32.Graphics.Gdi.BITMAPINFOHEADER pBMIH, out uint pcbImageSize)
        {
            return MFCalculateBitmapImageSize(global::System.Runtime.InteropServices.MemoryMarshal.AsBytes<global::Windows.Win32.Graphics.Gdi.BITMAPINFOHEADER>(new global::System.ReadOnlySpan<global::Windows.Win32.Graphics.Gdi.BITMAPINFOHEADER>(in pBMIH)), out pcbImageSize);
        }

        /// <summary>
        /// Pins the subtype Guid and the size slot, while the width and height pass by value.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFCalculateImageSize(in global::System.Guid guidSubtype, uint unWidth, uint unHeight, out uint pcbImageSize)
        {
            fixed (uint* pCbImageSize = &pcbImageSize)
            {
                fixed (global::System.Guid* pGuidSubtype = &guidSubtype)
                {
                    return MFCalculateImageSize(pGuidSubtype, unWidth, unHeight, pCbImageSize);
                }
            }
        }

        /// <summary>
        /// Takes the frame rate as a fraction and writes the average time per frame to a pinned
        /// ulong. For example, a rate of 30000/1001 goes in as unNumerator 30000 and unDenominator
        /// 1001.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFFrameRateToAverageTimePerFrame(uint unNumerator, uint unDenominator, out ulong punAverageTimePerFrame)
        {
            fixed (ulong* pPunAverageTimePerFrame = &punAverageTimePerFrame)
            {
                return MFFrameRateToAverageTimePerFrame(unNumerator, unDenominator, pPunAverageTimePerFrame);
            }
        }

        /// <summary>
        /// Inverse of MFFrameRateToAverageTimePerFrame: the numerator and denominator come back
        /// through two pinned uint slots.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFAverageTimePerFrameToFrameRate(ulong unAverageTimePerFrame, out uint punNumerator, out uint punDenominator)
        {
            fixed (uint* pPunDenominator = &punDenominator)
            {
                fixed (uint* pPunNumerator = &punNumerator)
                {
                    return MFAverageTimePerFrameToFrameRate(unAverageTimePerFrame, pPunNumerator, pPunDenominator);
                }
            }
        }

        /// <summary>
        /// Byte-span form, so a WAVEFORMATEX together with any bytes stored after it can be passed
        /// whole, with the span length sent as the format size.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFInitMediaTypeFromWaveFormatEx(global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMFType, global::System.ReadOnlySpan<byte> pWaveFormat)
        {
            fixed (byte* pWaveFormatLocal = &pWaveFormat.GetPinnableReference())
            {
                return MFInitMediaTypeFromWaveFormatEx(pMFType, (global::Windows.Win32.Media.Audio.WAVEFORMATEX*)pWaveFormatLocal, (uint)pWaveFormat.Length);
            }
        }

        /// <summary>
        /// Struct form in which AsBytes covers only sizeof(WAVEFORMATEX), so bytes stored after the
        /// struct in memory are not included; the span overload is the way to send them.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFInitMediaTypeFromWaveFormatEx(global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMFType, in global::Windows.Win32.Media.Audio.WAVEFORMATEX pWaveFormat)
        {
            return MFInitMediaTypeFromWaveFormatEx(pMFType, global::System.Runtime.InteropServices.MemoryMarshal.AsBytes<global::Windows.Win32.Media.Audio.WAVEFORMATEX>(new global::System.ReadOnlySpan<global::Windows.Win32.Media.Audio.WAVEFORMATEX>(in pWaveFormat)));
        }

        /// <summary>
        /// Uses the same byte-span pattern for MFVIDEOFORMAT, passing the cast pointer and the span
        /// length together.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFInitMediaTypeFromMFVideoFormat(global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMFType, global::System.ReadOnlySpan<byte> pMFVF)
        {
            fixed (byte* pMFVFLocal = &pMFVF.GetPinnableReference())
            {
                return MFInitMediaTypeFromMFVideoFormat(pMFType, (global::Windows.Win32.Media.MediaFoundation.MFVIDEOFORMAT*)pMFVFLocal, (uint)pMFVF.Length);
            }
        }

        /// <summary>
        /// Struct form that chains through the span overload with a length equal to
        /// sizeof(MFVIDEOFORMAT).
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFInitMediaTypeFromMFVideoFormat(global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMFType, in global::Windows.Win32.Media.MediaFoundation.MFVIDEOFORMAT pMFVF)
        {
            return MFInitMediaTypeFromMFVideoFormat(pMFType, global::System.Runtime.InteropServices.MemoryMarshal.AsBytes<global::Windows.Win32.Media.MediaFoundation.MFVIDEOFORMAT>(new global::System.ReadOnlySpan<global::Windows.Win32.Media.MediaFoundation.MFVIDEOFORMAT>(in pMFVF)));
        }

        /// <summary>
        /// Pins both Guids and returns the wrapping media type through the inner overload's out
        /// parameter. pOrig is forwarded unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFWrapMediaType(global::Windows.Win32.Media.MediaFoundation.IMFMediaType pOrig, in global::System.Guid MajorType, in global::System.Guid SubType, out global::Windows.Win32.Media.MediaFoundation.IMFMediaType ppWrap)
        {
            fixed (global::System.Guid* pSubType = &SubType)
            {
                fixed (global::System.Guid* pMajorType = &MajorType)
                {
                    return MFWrapMediaType(pOrig, pMajorType, pSubType, out ppWrap);
                }
            }
        }

        /// <summary>
        /// Writes the stride for the given format code and width to a pinned int. The slot is
        /// signed, so a negative value can come back.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFGetStrideForBitmapInfoHeader(uint format, uint dwWidth, out int pStride)
        {
            fixed (int* pStride1 = &pStride)
            {
                return MFGetStrideForBitmapInfoHeader(format, dwWidth, pStride1);
            }
        }

        /// <summary>
        /// Pins the caller's MFVIDEOFORMAT in place and passes its address. Unlike the byte-span
        /// forms, no length goes with it.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFCreateVideoMediaType(in global::Windows.Win32.Media.MediaFoundation.MFVIDEOFORMAT pVideoFormat, out global::Windows.Win32.Media.MediaFoundation.IMFVideoMediaType ppIVideoMediaType)
        {
            fixed (global::Windows.Win32.Media.MediaFoundation.MFVIDEOFORMAT* pVideoFormat1 = &pVideoFormat)
            {
                return MFCreateVideoMediaType(pVideoFormat1, out ppIVideoMediaType);
            }
        }

        /// <summary>
        /// Pins the subtype Guid and returns a video media type through the inner overload's out
        /// parameter.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFCreateVideoMediaTypeFromSubtype(in global::System.Guid pAMSubtype, out global::Windows.Win32.Media.MediaFoundation.IMFVideoMediaType ppIVideoMediaType)
        {
            fixed (global::System.Guid* pAMSubtype1 = &pAMSubtype)
            {
                return MFCreateVideoMediaTypeFromSubtype(pAMSubtype1, out ppIVideoMediaType);
            }
        }

        /// <summary>
        /// Pins the header struct and forwards the aspect ratio, interlace mode, flags, ulong
        /// frame-rate fraction and bit rate unchanged. No length accompanies the header.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFCreateVideoMediaTypeFromBitMapInfoHeader(in global::Windows.Win32.Graphics.Gdi.BITMAPINFOHEADER pbmihBitMapInfoHeader, uint dwPixelAspectRatioX, uint dwPixelAspectRatioY, global::Windows.Win32.Media.MediaFoundation.MFVideoInterlaceMode InterlaceMode, ulong VideoFlags, ulong qwFramesPerSecondNumerator, ulong qwFramesPerSecondDenominator, uint dwMaxBitRate, out global::Windows.Win32.Media.MediaFoundation.IMFVideoMediaType ppIVideoMediaType)
        {
            fixed (global::Windows.Win32.Graphics.Gdi.BITMAPINFOHEADER* pPbmihBitMapInfoHeader = &pbmihBitMapInfoHeader)
            {
                return MFCreateVideoMediaTypeFromBitMapInfoHeader(pPbmihBitMapInfoHeader, dwPixelAspectRatioX, dwPixelAspectRatioY, InterlaceMode, VideoFlags, qwFramesPerSecondNumerator, qwFramesPerSecondDenominator, dwMaxBitRate, out ppIVideoMediaType);
            }
        }

        /// <summary>
        /// The Ex variant takes the header as bytes and sends their count. Its frame-rate fraction
        /// is a pair of uints, unlike the ulong pair of MFCreateVideoMediaTypeFromBitMapInfoHeader.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.1")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFCreateVideoMediaTypeFromBitMapInfoHeaderEx(global::System.ReadOnlySpan<byte> pbmihBitMapInfoHeader, uint dwPixelAspectRatioX, uint dwPixelAspectRatioY, global::Windows.Win32.Media.MediaFoundation.MFVideoInterlaceMode InterlaceMode, ulong VideoFlags, uint dwFramesPerSecondNumerator, uint dwFramesPerSecondDenominator, uint dwMaxBitRate, out global::Windows.Win32.Media.MediaFoundation.IMFVideoMediaType ppIVideoMediaType)
        {
            fixed (byte* pPbmihBitMapInfoHeader = &pbmihBitMapInfoHeader.GetPinnableReference())
            {
                // An empty span sends a null header pointer with a size of 0.
                return MFCreateVideoMediaTypeFromBitMapInfoHeaderEx((global::Windows.Win32.Graphics.Gdi.BITMAPINFOHEADER*)pPbmihBitMapInfoHeader, (uint)pbmihBitMapInfoHeader.Length, dwPixelAspectRatioX, dwPixelAspectRatioY, InterlaceMode, VideoFlags, dwFramesPerSecondNumerator, dwFramesPerSecondDenominator, dwMaxBitRate, out ppIVideoMediaType);
            }
        }
    }
}
