/*
 * Convenience overloads for Direct3D 11 device creation, DXGI factory creation and Media
 * Foundation calls, each turning managed arguments into the raw pointers the pointer-based
 * overload of the same name takes. `in` Guids and `out` or `ref` locals are pinned with `fixed`
 * and passed by address. Strings are pinned to their first character, and spans and arrays are
 * passed with their length as a `uint` count. SafeHandles are AddRef'd for the length of the call.
 * Overloads that drop an output parameter pass null in its place. No state is shared between
 * methods; each call only pins, forwards and returns the HRESULT unchanged.
 */
#pragma warning disable
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Direct3D;
using Windows.Win32.Graphics.Direct3D11;
using Windows.Win32.Graphics.Direct3D12;
using Windows.Win32.Graphics.Dxgi;
using Windows.Win32.Media.MediaFoundation;
using Windows.Win32.System.Com;
using Windows.Win32.UI.Shell.PropertiesSystem;

namespace Windows.Win32;

public static partial class PInvoke
{
    /// <summary>
    /// Takes the requested feature levels as a span and reports the chosen level through
    /// pFeatureLevel, so the caller does not have to pin a feature-level array or supply its count.
    /// </summary>
    public static unsafe HRESULT D3D11CreateDevice([global::System.Runtime.InteropServices.Optional] IDXGIAdapter pAdapter, D3D_DRIVER_TYPE DriverType, [global::System.Runtime.InteropServices.Optional] HMODULE Software, D3D11_CREATE_DEVICE_FLAG Flags, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<D3D_FEATURE_LEVEL> pFeatureLevels, uint SDKVersion, out ID3D11Device ppDevice, out D3D_FEATURE_LEVEL pFeatureLevel, out ID3D11DeviceContext ppImmediateContext)
    {
        // Both pins stay in force until the forwarded call returns. An empty span yields a null
        // reference from GetPinnableReference, so the native side then receives a null array
        // pointer with a count of zero.
        fixed (D3D_FEATURE_LEVEL* pFeatureLevel_local = &pFeatureLevel)
        fixed (D3D_FEATURE_LEVEL* pFeatureLevels_local = &pFeatureLevels.GetPinnableReference())
        {
            // The count is the span length cast to uint. For example, a span of three levels
            // passes a pointer to its first element and 3. Span lengths are never negative, so the
            // unchecked cast cannot wrap.
            return D3D11CreateDevice(pAdapter, DriverType, Software, Flags, pFeatureLevels_local, unchecked((uint)pFeatureLevels.Length), SDKVersion, out ppDevice, pFeatureLevel_local, out ppImmediateContext);
        }
    }

    /// <summary>
    /// Same as the overload above but without the chosen feature level output. That output is
    /// passed as null rather than pinned.
    /// </summary>
    public static unsafe HRESULT D3D11CreateDevice([global::System.Runtime.InteropServices.Optional] IDXGIAdapter pAdapter, D3D_DRIVER_TYPE DriverType, [global::System.Runtime.InteropServices.Optional] HMODULE Software, D3D11_CREATE_DEVICE_FLAG Flags, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<D3D_FEATURE_LEVEL> pFeatureLevels, uint SDKVersion, out ID3D11Device ppDevice, out ID3D11DeviceContext ppImmediateContext)
    {
        fixed (D3D_FEATURE_LEVEL* pFeatureLevels_local = &pFeatureLevels.GetPinnableReference())
        {
            // A null feature-level pointer here means the native call has nowhere to write the
            // selected level; device and context are still returned through the out parameters.
            return D3D11CreateDevice(pAdapter, DriverType, Software, Flags, pFeatureLevels_local, unchecked((uint)pFeatureLevels.Length), SDKVersion, out ppDevice, null, out ppImmediateContext);
        }
    }

    /// <summary>
    /// OverloadResolutionPriority(1) makes the compiler prefer this `in Guid` form when another
    /// overload of the same name would be equally applicable. SupportedOSPlatform lets the platform
    /// analyzer flag calls on older Windows versions.
    /// </summary>
    [SupportedOSPlatform("windows6.1")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT CreateDXGIFactory1(in Guid riid, out object ppFactory)
    {
        // Pinning the `in` Guid gives its address without copying, since the pointer overload
        // takes the interface id by pointer.
        fixed (Guid* riid_local = &riid)
        {
            return CreateDXGIFactory1(riid_local, out ppFactory);
        }
    }

    /// <summary>
    /// Returns the requested service as a raw `void*` in ppvObject, so any reference counting on
    /// that pointer is left to the caller.
    /// </summary>
    [SupportedOSPlatform("windows6.0.6000")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFGetService(object punkObject, in Guid guidService, in Guid riid, out void* ppvObject)
    {
        // The out pointer and both Guids are pinned together so all three addresses stay valid for
        // the single native call.
        fixed (void** ppvObject_local = &ppvObject)
        fixed (Guid* riid_local = &riid)
        fixed (Guid* guidService_local = &guidService)
        {
            return MFGetService(punkObject, guidService_local, riid_local, ppvObject_local);
        }
    }

    /// <summary>
    /// Passes the protocol string to the native call as a pointer to its first character.
    /// </summary>
    [SupportedOSPlatform("windows6.0.6000")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFCreateProxyLocator(string pszProtocol, IPropertyStore pProxyConfig, out IMFNetProxyLocator ppProxyLocator)
    {
        // Pinning a string yields a pointer to its characters, and a null string yields a null
        // pointer. The characters are passed in place, not copied.
        fixed (char* pszProtocol_ptr = pszProtocol)
        {
            return MFCreateProxyLocator(pszProtocol_ptr, pProxyConfig, out ppProxyLocator);
        }
    }

    /// <summary>
    /// ppvHandler is `ref`, so whatever the caller stored in it is visible at the pinned address
    /// before the native call may overwrite it.
    /// </summary>
    [SupportedOSPlatform("windows6.0.6000")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFCreateNetSchemePlugin(in Guid riid, ref void* ppvHandler)
    {
        fixed (void** ppvHandler_local = &ppvHandler)
        fixed (Guid* riid_local = &riid)
        {
            return MFCreateNetSchemePlugin(riid_local, ppvHandler_local);
        }
    }

    /// <summary>
    /// pwszOutputFilePath is nullable; a null path reaches the native call as a null pointer.
    /// </summary>
    [SupportedOSPlatform("windows6.1")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFCreateTranscodeTopology(IMFMediaSource pSrc, string? pwszOutputFilePath, IMFTranscodeProfile pProfile, out IMFTopology ppTranscodeTopo)
    {
        fixed (char* pwszOutputFilePath_ptr = pwszOutputFilePath)
        {
            return MFCreateTranscodeTopology(pSrc, pwszOutputFilePath_ptr, pProfile, out ppTranscodeTopo);
        }
    }

    /// <summary>
    /// Pins the subtype Guid and forwards the flags and optional codec configuration unchanged.
    /// </summary>
    [SupportedOSPlatform("windows6.1")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFTranscodeGetAudioOutputAvailableTypes(in Guid guidSubType, uint dwMFTFlags, [global::System.Runtime.InteropServices.Optional] IMFAttributes pCodecConfig, out IMFCollection ppAvailableTypes)
    {
        fixed (Guid* guidSubType_local = &guidSubType)
        {
            return MFTranscodeGetAudioOutputAvailableTypes(guidSubType_local, dwMFTFlags, pCodecConfig, out ppAvailableTypes);
        }
    }

    /// <summary>
    /// Only the count is pinned here; the activation array comes back through pppSourceActivate as
    /// an `out` pointer-to-pointer.
    /// </summary>
    [SupportedOSPlatform("windows6.1")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFEnumDeviceSources(IMFAttributes pAttributes, out IMFActivate_unmanaged** pppSourceActivate, out uint pcSourceActivate)
    {
        fixed (uint* pcSourceActivate_local = &pcSourceActivate)
        {
            // pppSourceActivate is passed by `out` rather than pinned, so the returned array
            // pointer and the pcSourceActivate count reach the caller by two different routes.
            return MFEnumDeviceSources(pAttributes, out pppSourceActivate, pcSourceActivate_local);
        }
    }

    /// <summary>
    /// Pins the library name and returns the signed-library object through ppLib.
    /// </summary>
    [SupportedOSPlatform("windows8.0")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFLoadSignedLibrary(string pszName, out IMFSignedLibrary ppLib)
    {
        fixed (char* pszName_ptr = pszName)
        {
            return MFLoadSignedLibrary(pszName_ptr, out ppLib);
        }
    }

    /// <summary>
    /// Takes the verifier bytes as a span and receives the id as a PWSTR written through a pinned
    /// pointer to the out parameter.
    /// </summary>
    [SupportedOSPlatform("windows8.0")]
    public static unsafe HRESULT MFGetLocalId(ReadOnlySpan<byte> verifier, out PWSTR id)
    {
        // An empty verifier span yields a null byte pointer, paired with a length of zero.
        fixed (PWSTR* id_local = &id)
        fixed (byte* verifier_local = &verifier.GetPinnableReference())
        {
            // The byte count is the span length. For example, a 16-byte verifier passes 16u.
            return MFGetLocalId(verifier_local, unchecked((uint)verifier.Length), id_local);
        }
    }

    [SupportedOSPlatform("windows6.0.6000")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFCreateASFMediaSinkActivate(string pwszFileName, IMFASFContentInfo pContentInfo, out IMFActivate ppIActivate)
    {
        fixed (char* pwszFileName_ptr = pwszFileName)
        {
            return MFCreateASFMediaSinkActivate(pwszFileName_ptr, pContentInfo, out ppIActivate);
        }
    }

    /// <summary>
    /// Has no SupportedOSPlatform attribute, unlike most methods here, so the platform analyzer
    /// raises no version warning for it.
    /// </summary>
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFCreateVideoRenderer(in Guid riidRenderer, out void* ppVideoRenderer)
    {
        fixed (void** ppVideoRenderer_local = &ppVideoRenderer)
        fixed (Guid* riidRenderer_local = &riidRenderer)
        {
            return MFCreateVideoRenderer(riidRenderer_local, ppVideoRenderer_local);
        }
    }

    /// <summary>
    /// Marked for Windows 10 build 19041, the highest platform version in this set, so the analyzer
    /// flags callers that are not guarded for that build.
    /// </summary>
    [SupportedOSPlatform("windows10.0.19041")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFCreateEncryptedMediaExtensionsStoreActivate(IMFPMPHostApp pmpHost, IStream objectStream, string classId, out IMFActivate activate)
    {
        fixed (char* classId_ptr = classId)
        {
            return MFCreateEncryptedMediaExtensionsStoreActivate(pmpHost, objectStream, classId_ptr, out activate);
        }
    }

    /// <summary>
    /// Accepts a nullable array and derives the count from it, so callers never pass a count that
    /// can disagree with the array.
    /// </summary>
    [SupportedOSPlatform("windows6.0.6000")]
    public static HRESULT MFCreatePresentationDescriptor([global::System.Runtime.InteropServices.Optional] IMFStreamDescriptor[]? apStreamDescriptors, out IMFPresentationDescriptor ppPresentationDescriptor)
    {
        // A null array gives a count of 0, and an array of two descriptors gives 2. The array
        // itself is forwarded as is, without pinning.
        return MFCreatePresentationDescriptor(unchecked((uint)(apStreamDescriptors != null ? apStreamDescriptors.Length : 0)), apStreamDescriptors, out ppPresentationDescriptor);
    }

    /// <summary>
    /// Both outputs, the byte count and the buffer pointer, are written through pinned addresses of
    /// the caller's out locals.
    /// </summary>
    [SupportedOSPlatform("windows6.0.6000")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFSerializePresentationDescriptor(IMFPresentationDescriptor pPD, out uint pcbData, out byte* ppbData)
    {
        fixed (byte** ppbData_local = &ppbData)
        fixed (uint* pcbData_local = &pcbData)
        {
            return MFSerializePresentationDescriptor(pPD, pcbData_local, ppbData_local);
        }
    }

    /// <summary>
    /// The inverse direction takes the serialized bytes as a span, so a buffer returned by the
    /// serializer has to be wrapped with its length before it is passed here.
    /// </summary>
    [SupportedOSPlatform("windows6.0.6000")]
    public static unsafe HRESULT MFDeserializePresentationDescriptor(ReadOnlySpan<byte> pbData, out IMFPresentationDescriptor ppPD)
    {
        fixed (byte* pbData_local = &pbData.GetPinnableReference())
        {
            // The order of arguments differs from the serializer: the length comes first, then the
            // data pointer.
            return MFDeserializePresentationDescriptor(unchecked((uint)pbData.Length), pbData_local, out ppPD);
        }
    }

    /// <summary>
    /// Same null-to-zero counting as MFCreatePresentationDescriptor, applied to the media type
    /// array.
    /// </summary>
    [SupportedOSPlatform("windows6.0.6000")]
    public static HRESULT MFCreateStreamDescriptor(uint dwStreamIdentifier, IMFMediaType[]? apMediaTypes, out IMFStreamDescriptor ppDescriptor)
    {
        // dwStreamIdentifier is forwarded unchanged; only the count is derived from apMediaTypes.
        return MFCreateStreamDescriptor(dwStreamIdentifier, unchecked((uint)(apMediaTypes != null ? apMediaTypes.Length : 0)), apMediaTypes, out ppDescriptor);
    }

    /// <summary>
    /// Returns the wrapped stream as a raw `void*` of the interface named by riid.
    /// </summary>
    [SupportedOSPlatform("windows8.0")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFCreateStreamOnMFByteStreamEx(IMFByteStream pByteStream, in Guid riid, out void* ppv)
    {
        fixed (void** ppv_local = &ppv)
        fixed (Guid* riid_local = &riid)
        {
            return MFCreateStreamOnMFByteStreamEx(pByteStream, riid_local, ppv_local);
        }
    }

    [SupportedOSPlatform("windows8.0")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFCreatePropertiesFromMediaType(IMFMediaType pMediaType, in Guid riid, out void* ppv)
    {
        fixed (void** ppv_local = &ppv)
        fixed (Guid* riid_local = &riid)
        {
            return MFCreatePropertiesFromMediaType(pMediaType, riid_local, ppv_local);
        }
    }

    /// <summary>
    /// Pins the protection system id and returns the device object through the out parameter.
    /// </summary>
    [SupportedOSPlatform("windows10.0.10240")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFCreateContentProtectionDevice(in Guid ProtectionSystemId, out IMFContentProtectionDevice ContentProtectionDevice)
    {
        fixed (Guid* ProtectionSystemId_local = &ProtectionSystemId)
        {
            return MFCreateContentProtectionDevice(ProtectionSystemId_local, out ContentProtectionDevice);
        }
    }

    /// <summary>
    /// isSupported is the Win32 BOOL struct rather than a bool, and it is filled in through its
    /// pinned address.
    /// </summary>
    [SupportedOSPlatform("windows10.0.10240")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFIsContentProtectionDeviceSupported(in Guid ProtectionSystemId, out BOOL isSupported)
    {
        fixed (BOOL* isSupported_local = &isSupported)
        fixed (Guid* ProtectionSystemId_local = &ProtectionSystemId)
        {
            return MFIsContentProtectionDeviceSupported(ProtectionSystemId_local, isSupported_local);
        }
    }

    /// <summary>
    /// The D3D manager is optional; the protection device and system id are still required.
    /// </summary>
    [SupportedOSPlatform("windows10.0.10240")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFCreateContentDecryptorContext(in Guid guidMediaProtectionSystemId, [global::System.Runtime.InteropServices.Optional] IMFDXGIDeviceManager pD3DManager, IMFContentProtectionDevice pContentProtectionDevice, out IMFContentDecryptorContext ppContentDecryptorContext)
    {
        fixed (Guid* guidMediaProtectionSystemId_local = &guidMediaProtectionSystemId)
        {
            return MFCreateContentDecryptorContext(guidMediaProtectionSystemId_local, pD3DManager, pContentProtectionDevice, out ppContentDecryptorContext);
        }
    }

    /// <summary>
    /// Returns the sync object as a raw `void*` for the interface id riid.
    /// </summary>
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFCreateD3D12SynchronizationObject(ID3D12Device pDevice, in Guid riid, out void* ppvSyncObject)
    {
        fixed (void** ppvSyncObject_local = &ppvSyncObject)
        fixed (Guid* riid_local = &riid)
        {
            return MFCreateD3D12SynchronizationObject(pDevice, riid_local, ppvSyncObject_local);
        }
    }

    /// <summary>
    /// The SafeHandle stays referenced from before the raw handle is read until after the native
    /// call returns, so it cannot be released while native code uses its value.
    /// </summary>
    [SupportedOSPlatform("windows8.0")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFPutWaitingWorkItem(global::System.Runtime.InteropServices.SafeHandle hEvent, int Priority, IMFAsyncResult pResult, out ulong pKey)
    {
        // hEventAddRef records whether DangerousAddRef actually took a reference, so the finally
        // block releases only a reference that was taken.
        var hEventAddRef = false;
        try
        {
            fixed (ulong* pKey_local = &pKey)
            {
                HANDLE __hEvent_local;
                if (hEvent is object)
                {
                    // DangerousAddRef sets hEventAddRef to true only once the reference is taken.
                    // If it throws, the flag stays false and the finally block skips the release.
                    hEvent.DangerousAddRef(ref hEventAddRef);
                    // The raw handle is read only after the AddRef, so the value passed on remains
                    // backed by a live reference for the whole call.
                    __hEvent_local = (HANDLE)hEvent.DangerousGetHandle();
                }
                else
                {
                    // A null handle throws before any reference is taken, leaving hEventAddRef false
                    // so the finally block releases nothing.
                    throw new global::System.ArgumentNullException(nameof(hEvent));
                }

                // Returning from inside the try still runs the finally block, so the reference is
                // released after the native call completes.
                return MFPutWaitingWorkItem(__hEvent_local, Priority, pResult, pKey_local);
            }
        }
        finally
        {
            if (hEventAddRef)
            {
                hEvent.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// Same handle lifetime protocol as above, but without a key output; null is passed where the
    /// key pointer would go.
    /// </summary>
    [SupportedOSPlatform("windows8.0")]
    public static unsafe HRESULT MFPutWaitingWorkItem(global::System.Runtime.InteropServices.SafeHandle hEvent, int Priority, IMFAsyncResult pResult)
    {
        var hEventAddRef = false;
        try
        {
            HANDLE __hEvent_local;
            if (hEvent is object)
            {
                hEvent.DangerousAddRef(ref hEventAddRef);
                __hEvent_local = (HANDLE)hEvent.DangerousGetHandle();
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(hEvent));
            }

            return MFPutWaitingWorkItem(__hEvent_local, Priority, pResult, null);
        }
        finally
        {
            if (hEventAddRef)
            {
                hEvent.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// Returns the id of the new serial queue through the pinned out parameter.
    /// </summary>
    [SupportedOSPlatform("windows8.0")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFAllocateSerialWorkQueue(uint dwWorkQueue, out uint pdwWorkQueue)
    {
        fixed (uint* pdwWorkQueue_local = &pdwWorkQueue)
        {
            return MFAllocateSerialWorkQueue(dwWorkQueue, pdwWorkQueue_local);
        }
    }

    [SupportedOSPlatform("windows6.0.6000")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFScheduleWorkItemEx(IMFAsyncResult pResult, long Timeout, out ulong pKey)
    {
        fixed (ulong* pKey_local = &pKey)
        {
            return MFScheduleWorkItemEx(pResult, Timeout, pKey_local);
        }
    }

    /// <summary>
    /// Passes null for the key pointer, so no key comes back to the caller.
    /// </summary>
    [SupportedOSPlatform("windows6.0.6000")]
    public static unsafe HRESULT MFScheduleWorkItemEx(IMFAsyncResult pResult, long Timeout)
    {
        return MFScheduleWorkItemEx(pResult, Timeout, null);
    }

    [SupportedOSPlatform("windows6.0.6000")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFScheduleWorkItem(IMFAsyncCallback pCallback, object pState, long Timeout, out ulong pKey)
    {
        fixed (ulong* pKey_local = &pKey)
        {
            return MFScheduleWorkItem(pCallback, pState, Timeout, pKey_local);
        }
    }

    /// <summary>
    /// Keyless form, as with MFScheduleWorkItemEx.
    /// </summary>
    [SupportedOSPlatform("windows6.0.6000")]
    public static unsafe HRESULT MFScheduleWorkItem(IMFAsyncCallback pCallback, object pState, long Timeout)
    {
        return MFScheduleWorkItem(pCallback, pState, Timeout, null);
    }

    /// <summary>
    /// Writes the timer periodicity into the caller's out variable through its pinned address.
    /// </summary>
    [SupportedOSPlatform("windows6.0.6000")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFGetTimerPeriodicity(out uint Periodicity)
    {
        fixed (uint* Periodicity_local = &Periodicity)
        {
            return MFGetTimerPeriodicity(Periodicity_local);
        }
    }

    /// <summary>
    /// The returned key comes back through pdwKey; the overload without it passes null instead.
    /// </summary>
    [SupportedOSPlatform("windows6.0.6000")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFAddPeriodicCallback(MFPERIODICCALLBACK Callback, object pContext, out uint pdwKey)
    {
        fixed (uint* pdwKey_local = &pdwKey)
        {
            return MFAddPeriodicCallback(Callback, pContext, pdwKey_local);
        }
    }

    /// <summary>
    /// Callback and context are forwarded unchanged; only the key output is dropped.
    /// </summary>
    [SupportedOSPlatform("windows6.0.6000")]
    public static unsafe HRESULT MFAddPeriodicCallback(MFPERIODICCALLBACK Callback, object pContext)
    {
        return MFAddPeriodicCallback(Callback, pContext, null);
    }

    /// <summary>
    /// Returns the new queue id for the given queue type through a pinned out parameter.
    /// </summary>
    [SupportedOSPlatform("windows6.1")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFAllocateWorkQueueEx(MFASYNC_WORKQUEUE_TYPE WorkQueueType, out uint pdwWorkQueue)
    {
        fixed (uint* pdwWorkQueue_local = &pdwWorkQueue)
        {
            return MFAllocateWorkQueueEx(WorkQueueType, pdwWorkQueue_local);
        }
    }

    /// <summary>
    /// Like MFAllocateWorkQueueEx but with no queue type argument.
    /// </summary>
    [SupportedOSPlatform("windows6.0.6000")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFAllocateWorkQueue(out uint pdwWorkQueue)
    {
        fixed (uint* pdwWorkQueue_local = &pdwWorkQueue)
        {
            return MFAllocateWorkQueue(pdwWorkQueue_local);
        }
    }

    /// <summary>
    /// The class name, the done callback and its state are all nullable; a null class name becomes
    /// a null pointer.
    /// </summary>
    [SupportedOSPlatform("windows6.0.6000")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFBeginRegisterWorkQueueWithMMCSS(uint dwWorkQueueId, string? wszClass, uint dwTaskId, IMFAsyncCallback? pDoneCallback, object? pDoneState)
    {
        fixed (char* wszClass_ptr = wszClass)
        {
            return MFBeginRegisterWorkQueueWithMMCSS(dwWorkQueueId, wszClass_ptr, dwTaskId, pDoneCallback, pDoneState);
        }
    }

    [SupportedOSPlatform("windows8.0")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFBeginRegisterWorkQueueWithMMCSSEx(uint dwWorkQueueId, string? wszClass, uint dwTaskId, int lPriority, IMFAsyncCallback? pDoneCallback, object? pDoneState)
    {
        fixed (char* wszClass_ptr = wszClass)
        {
            return MFBeginRegisterWorkQueueWithMMCSSEx(dwWorkQueueId, wszClass_ptr, dwTaskId, lPriority, pDoneCallback, pDoneState);
        }
    }

    [SupportedOSPlatform("windows6.0.6000")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFEndRegisterWorkQueueWithMMCSS(IMFAsyncResult pResult, out uint pdwTaskId)
    {
        fixed (uint* pdwTaskId_local = &pdwTaskId)
        {
            return MFEndRegisterWorkQueueWithMMCSS(pResult, pdwTaskId_local);
        }
    }

    /// <summary>
    /// pcchClass is `ref`, so the value the caller sets is passed in, and the native call can write
    /// a new value back to the same variable.
    /// </summary>
    [SupportedOSPlatform("windows6.0.6000")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFGetWorkQueueMMCSSClass(uint dwWorkQueueId, [global::System.Runtime.InteropServices.Optional] global::System.Span<char> pwszClass, ref uint pcchClass)
    {
        // An empty or default span pins to a null pointer, so the native call receives no buffer.
        fixed (uint* pcchClass_local = &pcchClass)
        fixed (char* pwszClass_local = &pwszClass.GetPinnableReference())
        {
            // The span's length is not passed on; the only size the native call sees is the value
            // at pcchClass.
            return MFGetWorkQueueMMCSSClass(dwWorkQueueId, pwszClass_local, pcchClass_local);
        }
    }

    [SupportedOSPlatform("windows6.0.6000")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFGetWorkQueueMMCSSTaskId(uint dwWorkQueueId, out uint pdwTaskId)
    {
        fixed (uint* pdwTaskId_local = &pdwTaskId)
        {
            return MFGetWorkQueueMMCSSTaskId(dwWorkQueueId, pdwTaskId_local);
        }
    }

    /// <summary>
    /// pdwTaskId is `ref`, so its incoming value reaches the native call along with the class name
    /// and priority.
    /// </summary>
    [SupportedOSPlatform("windows8.0")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFRegisterPlatformWithMMCSS(string? wszClass, ref uint pdwTaskId, int lPriority)
    {
        // A null class name pins to a null pointer; the task id pointer is always non-null because
        // it is the address of the caller's variable.
        fixed (uint* pdwTaskId_local = &pdwTaskId)
        fixed (char* wszClass_ptr = wszClass)
        {
            return MFRegisterPlatformWithMMCSS(wszClass_ptr, pdwTaskId_local, lPriority);
        }
    }

    /// <summary>
    /// Combines the `ref` task id and the `out` queue id in one call, pinning all three pointer
    /// arguments at once.
    /// </summary>
    [SupportedOSPlatform("windows8.0")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFLockSharedWorkQueue(string? wszClass, int BasePriority, ref uint pdwTaskId, out uint pID)
    {
        // pID is pinned even though it is `out`, and its address is handed to the native call to
        // be written.
        fixed (uint* pID_local = &pID)
        fixed (uint* pdwTaskId_local = &pdwTaskId)
        fixed (char* wszClass_ptr = wszClass)
        {
            return MFLockSharedWorkQueue(wszClass_ptr, BasePriority, pdwTaskId_local, pID_local);
        }
    }

    [SupportedOSPlatform("windows8.0")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFGetWorkQueueMMCSSPriority(uint dwWorkQueueId, out int lPriority)
    {
        fixed (int* lPriority_local = &lPriority)
        {
            return MFGetWorkQueueMMCSSPriority(dwWorkQueueId, lPriority_local);
        }
    }

    /// <summary>
    /// Opens a byte stream on the given file path. A null path becomes a null pointer.
    /// </summary>
    [SupportedOSPlatform("windows6.0.6000")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFCreateFile(MF_FILE_ACCESSMODE AccessMode, MF_FILE_OPENMODE OpenMode, MF_FILE_FLAGS fFlags, string? pwszFileURL, out IMFByteStream ppIByteStream)
    {
        fixed (char* pwszFileURL_ptr = pwszFileURL)
        {
            return MFCreateFile(AccessMode, OpenMode, fFlags, pwszFileURL_ptr, out ppIByteStream);
        }
    }

    /// <summary>
    /// The asynchronous form additionally returns a cancel cookie through the out parameter.
    /// </summary>
    [SupportedOSPlatform("windows6.0.6000")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFBeginCreateFile(MF_FILE_ACCESSMODE AccessMode, MF_FILE_OPENMODE OpenMode, MF_FILE_FLAGS fFlags, string? pwszFilePath, IMFAsyncCallback pCallback, object pState, out object ppCancelCookie)
    {
        fixed (char* pwszFilePath_ptr = pwszFilePath)
        {
            return MFBeginCreateFile(AccessMode, OpenMode, fFlags, pwszFilePath_ptr, pCallback, pState, out ppCancelCookie);
        }
    }

    /// <summary>
    /// Returns the reset token together with the manager; the overload below drops the token.
    /// </summary>
    [SupportedOSPlatform("windows8.0")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFLockDXGIDeviceManager(out uint pResetToken, out IMFDXGIDeviceManager ppManager)
    {
        fixed (uint* pResetToken_local = &pResetToken)
        {
            return MFLockDXGIDeviceManager(pResetToken_local, out ppManager);
        }
    }

    /// <summary>
    /// Passes null for the reset token pointer, so only the manager is returned.
    /// </summary>
    [SupportedOSPlatform("windows8.0")]
    public static unsafe HRESULT MFLockDXGIDeviceManager(out IMFDXGIDeviceManager ppManager)
    {
        return MFLockDXGIDeviceManager(null, out ppManager);
    }

    /// <summary>
    /// Pins the interface id that describes punkSurface and forwards the bottom-up flag as a Win32
    /// BOOL.
    /// </summary>
    [SupportedOSPlatform("windows6.0.6000")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFCreateDXSurfaceBuffer(in Guid riid, object punkSurface, BOOL fBottomUpWhenLinear, out IMFMediaBuffer ppBuffer)
    {
        fixed (Guid* riid_local = &riid)
        {
            return MFCreateDXSurfaceBuffer(riid_local, punkSurface, fBottomUpWhenLinear, out ppBuffer);
        }
    }

    /// <summary>
    /// Same shape as MFCreateDXSurfaceBuffer but with no orientation flag.
    /// </summary>
    [SupportedOSPlatform("windows8.0")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFCreateWICBitmapBuffer(in Guid riid, object punkSurface, out IMFMediaBuffer ppBuffer)
    {
        fixed (Guid* riid_local = &riid)
        {
            return MFCreateWICBitmapBuffer(riid_local, punkSurface, out ppBuffer);
        }
    }

    /// <summary>
    /// Adds a subresource index to the DX surface form; it and the orientation flag are forwarded
    /// unchanged.
    /// </summary>
    [SupportedOSPlatform("windows8.0")]
    [OverloadResolutionPriority(1)]
    public static unsafe HRESULT MFCreateDXGISurfaceBuffer(in Guid riid, object punkSurface, uint uSubresourceIndex, BOOL fBottomUpWhenLinear, out IMFMediaBuffer ppBuffer)
    {
        fixed (Guid* riid_local = &riid)
        {
            return MFCreateDXGISurfaceBuffer(riid_local, punkSurface, uSubresourceIndex, fBottomUpWhenLinear, out ppBuffer);
        }
    }
}
