/*
 * Wraps two video-info-header initializers so they take the header as raw bytes and the subtype as
 * an optional Guid. Each wrapper pins the byte span, reads its start as the header struct and
 * passes the span's length as the header size.
 */
namespace Windows.Win32
{
    public static partial class PInvoke
    {
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFInitMediaTypeFromVideoInfoHeader(global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMFType, global::System.ReadOnlySpan<byte> pVIH, [global::System.Runtime.InteropServices.OptionalAttribute] global::System.Nullable<global::System.Guid> pSubtype)
        {
            // The span's full byte length goes along as the size; a null subtype passes a null pointer.
            global::System.Guid pSubtypeLocal = pSubtype ?? default;
            // An empty span pins to a null pointer, so the native call receives a null header with
            // size 0.
            fixed (byte* pVIHLocal = &pVIH.GetPinnableReference())
            {
                return MFInitMediaTypeFromVideoInfoHeader(pMFType, (global::Windows.Win32.Media.MediaFoundation.VIDEOINFOHEADER*)pVIHLocal, (uint)pVIH.Length, pSubtype.HasValue ? &pSubtypeLocal : null);
            }
        }

        /// <summary>
        /// Works like the VIDEOINFOHEADER wrapper above, except that the bytes are read as a
        /// VIDEOINFOHEADER2.
        /// </summary>
        [global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
        public static unsafe global::Windows.Win32.Foundation.HRESULT MFInitMediaTypeFromVideoInfoHeader2(global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMFType, global::System.ReadOnlySpan<byte> pVIH2, [global::System.Runtime.InteropServices.OptionalAttribute] global::System.Nullable<global::System.Guid> pSubtype)
        {
            // The local is always assigned, to default when pSubtype is null, but its address is
            // passed only when a value is present.
            global::System.Guid pSubtypeLocal = pSubtype ?? default;
            fixed (byte* pVIH2Local = &pVIH2.GetPinnableReference())
            {
                return MFInitMediaTypeFromVideoInfoHeader2(pMFType, (global::Windows.Win32.Media.MediaFoundation.VIDEOINFOHEADER2*)pVIH2Local, (uint)pVIH2.Length, pSubtype.HasValue ? &pSubtypeLocal : null);
            }
        }
    }
}
