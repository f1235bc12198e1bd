/*
 * Declares the native functions and numeric constants the program calls from Media Foundation (MF,
 * MFPLAT, MFREADWRITE), Direct3D 11, DXGI, kernel32, user32, oleaut32 and the winmm waveform audio
 * API, all as members of one static partial class. Every import uses ExactSpelling and limits DLL
 * lookup to the system32 directory, so only the system copy of each library is loaded. No import
 * throws on failure: most return an HRESULT or a uint status code that the caller must test. COM
 * objects come back either as runtime wrappers through out parameters or as raw pointers that the
 * caller must release. Media Foundation calls belong between MFStartup and MFShutdown.
 */
using System.Runtime;

namespace Windows.Win32 {
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
	public static partial class PInvoke {
		/// <summary>
		/// The four MF_FLAGS_* values are single bits (1, 2, 4, 8), so they can be OR-ed together;
		/// for example, EVEN_IF_NO_RESOURCE | NO_CREATE_IF_NO_RESOURCE gives 3.
		/// </summary>
		public const uint MF_FLAGS_EVEN_IF_NO_RESOURCE = 1U;

		public const uint MF_FLAGS_NO_CREATE_IF_NO_RESOURCE = 2U;

		public const uint MF_FLAGS_FILL_IN_UNKNOWN_RESOURCE = 4U;

		/// <summary>
		/// This is the highest of the four flag bits, so any combination of them stays below 16 and
		/// never touches the bits that MF_MASK selects.
		/// </summary>
		public const uint MF_FLAGS_CREATE_BUT_NO_SHOW_DISABLED = 8U;

		/// <summary>
		/// MF_MASK is 0xFF000000, the top byte of a 32-bit value. AND-ing with it keeps bits 24 to
		/// 31 and clears the rest; for example, 0x12345678 &amp; MF_MASK gives 0x12000000.
		/// </summary>
		public const uint MF_MASK = 4278190080U;

		public const uint MFCOMMENT = 15U;

		/// <summary>
		/// MF_VERSION packs the two constants below into one value: (MF_SDK_VERSION &lt;&lt; 16) |
		/// MF_API_VERSION = (2 &lt;&lt; 16) | 112 = 131072 + 112 = 131184, which is 0x00020070. It
		/// is the Version argument that MFStartup expects.
		/// </summary>
		public const uint MF_VERSION = 131184U;

		public const uint MFEVRDLL = 0U;

		public const uint MF_SDK_VERSION = 2U;

		/// <summary>
		/// MF_API_VERSION is the low 16 bits of MF_VERSION. MF_VERSION is a literal rather than an
		/// expression, so changing either part here leaves the packed value stale unless MF_VERSION
		/// is updated too.
		/// </summary>
		public const uint MF_API_VERSION = 112U;

		/// <summary>
		/// MFSTARTUP_NOSOCKET and MFSTARTUP_LITE share the value 1, so a flags word of 1 can't tell
		/// them apart.
		/// </summary>
		public const uint MFSTARTUP_NOSOCKET = 1U;

		public const uint MFSTARTUP_LITE = 1U;

		/// <summary>
		/// MFSTARTUP_FULL is 0, meaning no flag bits are set. OR-ing it with another flag yields
		/// that other flag unchanged.
		/// </summary>
		public const uint MFSTARTUP_FULL = 0U;

		/// <summary>
		/// Each alignment constant is the byte count minus one (1→0, 16→15, 8192→8191), so each is
		/// a mask of low bits. An address p is aligned when (p &amp; mask) == 0, and a length n
		/// rounds up as (n + mask) &amp; ~mask; for example, 100 with the 16-byte mask gives (100 +
		/// 15) &amp; ~15 = 112.
		/// </summary>
		public const uint MF_1_BYTE_ALIGNMENT = 0U;

		public const uint MF_2_BYTE_ALIGNMENT = 1U;

		public const uint MF_4_BYTE_ALIGNMENT = 3U;

		public const uint MF_8_BYTE_ALIGNMENT = 7U;

		public const uint MF_16_BYTE_ALIGNMENT = 15U;

		public const uint MF_32_BYTE_ALIGNMENT = 31U;

		public const uint MF_64_BYTE_ALIGNMENT = 63U;

		public const uint MF_128_BYTE_ALIGNMENT = 127U;

		public const uint MF_256_BYTE_ALIGNMENT = 255U;

		public const uint MF_512_BYTE_ALIGNMENT = 511U;

		public const uint MF_1024_BYTE_ALIGNMENT = 1023U;

		public const uint MF_2048_BYTE_ALIGNMENT = 2047U;

		public const uint MF_4096_BYTE_ALIGNMENT = 4095U;

		/// <summary>
		/// This is the largest mask in the set, 0x1FFF (the 13 low bits). Every mask here belongs
		/// to a power-of-two size, so sizes that aren't powers of two have no constant.
		/// </summary>
		public const uint MF_8192_BYTE_ALIGNMENT = 8191U;

		/// <summary>
		/// The session capability bits are 1, 2 and 4, then 16, 32 and 64. The value 8 is not used
		/// among them, so a caps word tested against these six never checks bit 3.
		/// </summary>
		public const uint MFSESSIONCAP_START = 1U;

		public const uint MFSESSIONCAP_SEEK = 2U;

		public const uint MFSESSIONCAP_PAUSE = 4U;

		public const uint MFSESSIONCAP_RATE_FORWARD = 16U;

		public const uint MFSESSIONCAP_RATE_REVERSE = 32U;

		public const uint MFSESSIONCAP_DOES_NOT_USE_NETWORK = 64U;

		/// <summary>
		/// This is a byte limit stored as uint; a buffer sized with it holds exactly 256 bytes.
		/// </summary>
		public const uint MFSampleExtension_ClosedCaption_CEA708_MAX_SIZE = 256U;

		/// <summary>
		/// The three scan flags are bits 1, 2 and 4, so any mix of them fits in the values 0 to 7.
		/// </summary>
		public const uint MFCAPTURE_METADATA_SCAN_RIGHT_LEFT = 1U;

		public const uint MFCAPTURE_METADATA_SCAN_BOTTOM_TOP = 2U;

		public const uint MFCAPTURE_METADATA_SCANLINE_VERTICAL = 4U;

		public const uint MF_METADATAFACIALEXPRESSION_SMILE = 1U;

		/// <summary>
		/// The two timestamp flags can be OR-ed to 3 to request both kinds at once.
		/// </summary>
		public const uint MF_METADATATIMESTAMPS_DEVICE = 1U;

		public const uint MF_METADATATIMESTAMPS_PRESENTATION = 2U;

		/// <summary>
		/// Each histogram channel has its own bit, from 1 up to 32. A mask for Y plus the three RGB
		/// channels is 1|2|4|8 = 15, and all six channels together give 63.
		/// </summary>
		public const uint MF_HISTOGRAM_CHANNEL_Y = 1U;

		public const uint MF_HISTOGRAM_CHANNEL_R = 2U;

		public const uint MF_HISTOGRAM_CHANNEL_G = 4U;

		public const uint MF_HISTOGRAM_CHANNEL_B = 8U;

		public const uint MF_HISTOGRAM_CHANNEL_Cb = 16U;

		public const uint MF_HISTOGRAM_CHANNEL_Cr = 32U;

		/// <summary>
		/// MFCLOCK_FREQUENCY_HNS is the number of 100-ns ticks in one second, so 1.5 s equals
		/// 15,000,000. A .NET TimeSpan.Ticks value already uses 100-ns units and needs no scaling.
		/// </summary>
		public const uint MFCLOCK_FREQUENCY_HNS = 10000000U;

		public const uint MFCLOCK_TOLERANCE_UNKNOWN = 50000U;

		public const uint MFCLOCK_JITTER_ISR = 1000U;

		public const uint MFCLOCK_JITTER_DPC = 4000U;

		public const uint MFCLOCK_JITTER_PASSIVE = 10000U;

		/// <summary>
		/// The three audio renderer flags are bits 1, 2 and 4, so any mix of them is a value from 0
		/// to 7.
		/// </summary>
		public const uint MF_AUDIO_RENDERER_ATTRIBUTE_FLAGS_CROSSPROCESS = 1U;

		public const uint MF_AUDIO_RENDERER_ATTRIBUTE_FLAGS_NOPERSIST = 2U;

		public const uint MF_AUDIO_RENDERER_ATTRIBUTE_FLAGS_DONT_ALLOW_FORMAT_CHANGES = 4U;

		public const uint MFRR_INFO_VERSION = 0U;

		/// <summary>
		/// The load flags use bits 0 and 1. The values that follow sit on bits 4, 5, 12 to 18, 20,
		/// 24 and 28, each a single distinct bit, so one uint can carry any combination; for
		/// example, GRL_ABSENT | COMPONENT_REVOKED = 4096 + 8192 = 12288.
		/// </summary>
		public const uint MF_USER_MODE_COMPONENT_LOAD = 1U;

		public const uint MF_KERNEL_MODE_COMPONENT_LOAD = 2U;

		public const uint MF_GRL_LOAD_FAILED = 16U;

		public const uint MF_INVALID_GRL_SIGNATURE = 32U;

		public const uint MF_GRL_ABSENT = 4096U;

		public const uint MF_COMPONENT_REVOKED = 8192U;

		public const uint MF_COMPONENT_INVALID_EKU = 16384U;

		public const uint MF_COMPONENT_CERT_REVOKED = 32768U;

		public const uint MF_COMPONENT_INVALID_ROOT = 65536U;

		public const uint MF_COMPONENT_HS_CERT_REVOKED = 131072U;

		public const uint MF_COMPONENT_LS_CERT_REVOKED = 262144U;

		public const uint MF_BOOT_DRIVER_VERIFICATION_FAILED = 1048576U;

		public const uint MF_TEST_SIGNED_COMPONENT_LOADING = 16777216U;

		public const uint MF_MINCRYPT_FAILURE = 268435456U;

		/// <summary>
		/// This is uint.MaxValue (0xFFFFFFFF), used as an "invalid" id. Read as a signed int it is
		/// -1.
		/// </summary>
		public const uint MFSEQUENCER_INVALID_ELEMENT_ID = 4294967295U;

		/// <summary>
		/// This constant and the next both equal 67108864, which is 1 &lt;&lt; 26 (0x04000000), so
		/// the first function id coincides with the start value.
		/// </summary>
		public const uint MFCONTENTPROTECTIONDEVICE_FUNCTIONID_START = 67108864U;

		public const uint MFCONTENTPROTECTIONDEVICE_REALTIMECLIENT_DATA_FUNCTIONID = 67108864U;

		/// <summary>
		/// Zero marks an unknown duration, so a stored duration of 0 can't be told apart from
		/// "unknown".
		/// </summary>
		public const uint MF_UNKNOWN_DURATION = 0U;

		/// <summary>
		/// Only the top bit of 0x8000000000000000 is set. As a signed long it equals long.MinValue,
		/// so it must be compared with unchecked((long)MF_INVALID_PRESENTATION_TIME) against Media
		/// Foundation's long timestamps; a checked cast would overflow.
		/// </summary>
		public const ulong MF_INVALID_PRESENTATION_TIME = 9223372036854775808UL;

		/// <summary>
		/// The four media-type comparison bits are 1, 2, 4 and 8; all four together make 15.
		/// </summary>
		public const uint MF_MEDIATYPE_EQUAL_MAJOR_TYPES = 1U;

		public const uint MF_MEDIATYPE_EQUAL_FORMAT_TYPES = 2U;

		public const uint MF_MEDIATYPE_EQUAL_FORMAT_DATA = 4U;

		public const uint MF_MEDIATYPE_EQUAL_FORMAT_USER_DATA = 8U;

		/// <summary>
		/// The callback flags are single bits from 1 to 16 and can be OR-ed together.
		/// </summary>
		public const uint MFASYNC_FAST_IO_PROCESSING_CALLBACK = 1U;

		public const uint MFASYNC_SIGNAL_CALLBACK = 2U;

		public const uint MFASYNC_BLOCKING_CALLBACK = 4U;

		public const uint MFASYNC_REPLY_CALLBACK = 8U;

		public const uint MFASYNC_LOCALIZE_REMOTE_CALLBACK = 16U;

		/// <summary>
		/// The standard queue ids are small numbers, 0 to 5 and 7, and 0 stands for an undefined
		/// queue.
		/// </summary>
		public const uint MFASYNC_CALLBACK_QUEUE_UNDEFINED = 0U;

		public const uint MFASYNC_CALLBACK_QUEUE_STANDARD = 1U;

		public const uint MFASYNC_CALLBACK_QUEUE_RT = 2U;

		public const uint MFASYNC_CALLBACK_QUEUE_IO = 3U;

		public const uint MFASYNC_CALLBACK_QUEUE_TIMER = 4U;

		public const uint MFASYNC_CALLBACK_QUEUE_MULTITHREADED = 5U;

		/// <summary>
		/// The id 7 comes after 5; the value 6 has no name in this set.
		/// </summary>
		public const uint MFASYNC_CALLBACK_QUEUE_LONG_FUNCTION = 7U;

		/// <summary>
		/// This mask, 0xFFFF0000, keeps the high 16 bits. All the standard queue ids above lie in
		/// the low half, so id &amp; mask is 0 for each of them.
		/// </summary>
		public const uint MFASYNC_CALLBACK_QUEUE_PRIVATE_MASK = 4294901760U;

		/// <summary>
		/// This value is uint.MaxValue, with every bit set.
		/// </summary>
		public const uint MFASYNC_CALLBACK_QUEUE_ALL = 4294967295U;

		/// <summary>
		/// The byte-stream capability bits are 1, 2, 4, 8, then 128, 256, 512, 1024 and 2048; the
		/// values 16, 32 and 64 are not used here. For example, a readable and seekable stream
		/// reports 1 | 4 = 5.
		/// </summary>
		public const uint MFBYTESTREAM_IS_READABLE = 1U;

		public const uint MFBYTESTREAM_IS_WRITABLE = 2U;

		public const uint MFBYTESTREAM_IS_SEEKABLE = 4U;

		public const uint MFBYTESTREAM_IS_REMOTE = 8U;

		public const uint MFBYTESTREAM_IS_DIRECTORY = 128U;

		public const uint MFBYTESTREAM_HAS_SLOW_SEEK = 256U;

		public const uint MFBYTESTREAM_IS_PARTIALLY_DOWNLOADED = 512U;

		public const uint MFBYTESTREAM_SHARE_WRITE = 1024U;

		public const uint MFBYTESTREAM_DOES_NOT_USE_NETWORK = 2048U;

		/// <summary>
		/// This seek flag belongs to a separate flag space from the capability bits above, even
		/// though its value equals MFBYTESTREAM_IS_READABLE.
		/// </summary>
		public const uint MFBYTESTREAM_SEEK_FLAG_CANCEL_PENDING_IO = 1U;

		/// <summary>
		/// uint.MaxValue is used here as a "no limit" marker for stream counts.
		/// </summary>
		public const uint MFT_STREAMS_UNLIMITED = 4294967295U;

		/// <summary>
		/// This is long.MaxValue stored as ulong (0x7FFFFFFFFFFFFFFF). It fits in a signed long, so
		/// a cast to long keeps its value, unlike MF_INVALID_PRESENTATION_TIME.
		/// </summary>
		public const ulong MFT_OUTPUT_BOUND_UPPER_UNBOUNDED = 9223372036854775807UL;

		/// <summary>
		/// 65535 is ushort.MaxValue, the largest 16-bit count.
		/// </summary>
		public const uint MFASFINDEXER_PER_ENTRY_BYTES_DYNAMIC = 65535U;

		/// <summary>
		/// uint.MaxValue is used here as a "no interval" marker.
		/// </summary>
		public const uint MFASFINDEXER_NO_FIXED_INTERVAL = 4294967295U;

		/// <summary>
		/// This constant and the next are both ulong.MaxValue; read as a signed long, either one is
		/// -1.
		/// </summary>
		public const ulong MFASFINDEXER_READ_FOR_REVERSEPLAYBACK_OUTOFDATASEGMENT = 18446744073709551615UL;

		public const ulong MFASFINDEXER_APPROX_SEEK_TIME_UNKNOWN = 18446744073709551615UL;

		/// <summary>
		/// 127 is the largest value that fits in 7 bits, so stream numbers up to this fit that
		/// width.
		/// </summary>
		public const uint MFASF_MAX_STREAM_NUMBER = 127U;

		/// <summary>
		/// 128 is MFASF_MAX_STREAM_NUMBER + 1, the first value out of range, so it can't collide
		/// with a valid stream number.
		/// </summary>
		public const uint MFASF_INVALID_STREAM_NUMBER = 128U;

		/// <summary>
		/// 255 is the largest size that fits in one byte.
		/// </summary>
		public const uint MFASF_PAYLOADEXTENSION_MAX_SIZE = 255U;

		/// <summary>
		/// 65535 lies outside the byte range of the constant above, so it can't be mistaken for a
		/// real extension size.
		/// </summary>
		public const uint MFASF_PAYLOADEXTENSION_VARIABLE_SIZE = 65535U;

		/// <summary>
		/// 3000 ms is a 3-second buffer window.
		/// </summary>
		public const uint MFASF_DEFAULT_BUFFER_WINDOW_MS = 3000U;

		/// <summary>
		/// The MF_*_ERR values are uint with the top bit set; for example, 2154823681 = 0x80700001.
		/// Read as an int they are negative, which is the failure form of an HRESULT, so compare
		/// them with unchecked((int)value).
		/// </summary>
		public const uint MF_INDEX_SIZE_ERR = 2154823681U;

		public const uint MF_NOT_FOUND_ERR = 2154823688U;

		public const uint MF_NOT_SUPPORTED_ERR = 2154823689U;

		public const uint MF_INVALID_STATE_ERR = 2154823691U;

		public const uint MF_SYNTAX_ERR = 2154823692U;

		public const uint MF_INVALID_ACCESS_ERR = 2154823695U;

		public const uint MF_QUOTA_EXCEEDED_ERR = 2154823702U;

		public const uint MF_PARSE_ERR = 2154823761U;

		/// <summary>
		/// 2154840069 is 0x80704005. It shares the 0x8070 high word with the values above but
		/// differs in bits 14 and 2 of the low word.
		/// </summary>
		public const uint MF_TYPE_ERR = 2154840069U;

		/// <summary>
		/// The MFE_ codes cover 0 to 13, each value exactly once. They are not declared in numeric
		/// order (5 comes before 4, and 11 before 2), so nothing should depend on their declaration
		/// order.
		/// </summary>
		public const uint MFE_NO_ERROR = 0U;

		public const uint MFE_REACHED_CORE = 1U;

		public const uint MFE_OIF_PRUNED = 5U;

		public const uint MFE_PRUNED_UPSTREAM = 4U;

		public const uint MFE_OLD_ROUTER = 11U;

		public const uint MFE_NOT_FORWARDING = 2U;

		public const uint MFE_WRONG_IF = 3U;

		public const uint MFE_BOUNDARY_REACHED = 6U;

		public const uint MFE_NO_MULTICAST = 7U;

		public const uint MFE_IIF = 8U;

		public const uint MFE_NO_ROUTE = 9U;

		public const uint MFE_NOT_LAST_HOP = 10U;

		public const uint MFE_PROHIBITED = 12U;

		public const uint MFE_NO_SPACE = 13U;

		/// <summary>
		/// D3D11_SDK_VERSION is the value passed as the SDKVersion argument of D3D11CreateDevice.
		/// </summary>
		public const uint D3D11_SDK_VERSION = 7U;

		/// <summary>
		/// Creates a Direct3D 11 device and its immediate context in one call; both come back as
		/// wrapped COM objects through the out parameters. pFeatureLevels points to a caller array
		/// of FeatureLevels entries, tried in order. If pFeatureLevel is not null, it receives the
		/// level actually chosen. Passing null with a count of 0 selects the runtime's default
		/// list. When pAdapter is given, DriverType must be D3D_DRIVER_TYPE_UNKNOWN, or the call
		/// returns a failure HRESULT.
		/// </summary>
		[DllImport("d3d11", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		public static extern unsafe HRESULT D3D11CreateDevice([Optional] global::Windows.Win32.Graphics.Dxgi.IDXGIAdapter pAdapter, global::Windows.Win32.Graphics.Direct3D.D3D_DRIVER_TYPE DriverType, [Optional] global::Windows.Win32.Foundation.HMODULE Software, global::Windows.Win32.Graphics.Direct3D11.D3D11_CREATE_DEVICE_FLAG Flags, [Optional] global::Windows.Win32.Graphics.Direct3D.D3D_FEATURE_LEVEL* pFeatureLevels, uint FeatureLevels, uint SDKVersion, out global::Windows.Win32.Graphics.Direct3D11.ID3D11Device ppDevice, [Optional] global::Windows.Win32.Graphics.Direct3D.D3D_FEATURE_LEVEL* pFeatureLevel, out global::Windows.Win32.Graphics.Direct3D11.ID3D11DeviceContext ppImmediateContext);

		/// <summary>
		/// Creates a DXGI factory whose interface is chosen by the IID that riid points to, for
		/// example typeof(IDXGIFactory1).GUID held in a local so its address can be taken. The
		/// result is marshalled from IUnknown as a plain object, so the caller casts it to the
		/// interface matching riid.
		/// </summary>
		[DllImport("dxgi", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
		public static extern unsafe HRESULT CreateDXGIFactory1(global::System.Guid* riid, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppFactory);

		/// <summary>
		/// Closes a kernel handle, and each handle may be closed only once. SetLastError = true
		/// makes the marshaller save the thread's last error right after the call, so when the BOOL
		/// is false, Marshal.GetLastWin32Error returns the cause rather than a value overwritten by
		/// later runtime work.
		/// </summary>
		[DllImport("KERNEL32", ExactSpelling = true, SetLastError = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
		public static extern global::Windows.Win32.Foundation.BOOL CloseHandle(global::Windows.Win32.Foundation.HANDLE hObject);

		/// <summary>
		/// Releases one reference to a loaded module. When its count reaches zero the module is
		/// unmapped, and its code or data must not be used after that. A false result means
		/// failure, and the saved last error gives the cause.
		/// </summary>
		[DllImport("KERNEL32", ExactSpelling = true, SetLastError = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.1.2600")]
		public static extern global::Windows.Win32.Foundation.BOOL FreeLibrary(global::Windows.Win32.Foundation.HMODULE hLibModule);

		/// <summary>
		/// Creates the media session that runs a topology. pConfiguration is not marked [Optional],
		/// but a null interface argument still marshals as a null pointer, which gives a session
		/// with default settings.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateMediaSession(global::Windows.Win32.Media.MediaFoundation.IMFAttributes pConfiguration, out global::Windows.Win32.Media.MediaFoundation.IMFMediaSession ppMediaSession);

		/// <summary>
		/// Creates a session for the protected media path. Besides the session, it can return an
		/// activation object in ppEnablerActivate, which the caller checks for null before use;
		/// dwCreationFlags is a plain bit set.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreatePMPMediaSession(uint dwCreationFlags, global::Windows.Win32.Media.MediaFoundation.IMFAttributes pConfiguration, out global::Windows.Win32.Media.MediaFoundation.IMFMediaSession ppMediaSession, out global::Windows.Win32.Media.MediaFoundation.IMFActivate ppEnablerActivate);

		/// <summary>
		/// Creates an empty topology. Nodes from MFCreateTopologyNode are added to it and connected
		/// before the topology is handed to a session.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateTopology(out global::Windows.Win32.Media.MediaFoundation.IMFTopology ppTopo);

		/// <summary>
		/// Creates one unconnected node of the kind that NodeType selects; the node does nothing
		/// until it is linked to others in a topology.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateTopologyNode(global::Windows.Win32.Media.MediaFoundation.MF_TOPOLOGY_TYPE NodeType, out global::Windows.Win32.Media.MediaFoundation.IMFTopologyNode ppNode);

		/// <summary>
		/// Reads the media type a node currently uses on one stream. fOutput selects the side: true
		/// reads output stream dwStreamIndex and false reads the input stream, with index 0 as the
		/// first stream.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFGetTopoNodeCurrentType(global::Windows.Win32.Media.MediaFoundation.IMFTopologyNode pNode, uint dwStreamIndex, global::Windows.Win32.Foundation.BOOL fOutput, out global::Windows.Win32.Media.MediaFoundation.IMFMediaType ppType);

		/// <summary>
		/// Asks an object for a service using two GUIDs, the service id and the interface id, and
		/// writes a raw interface pointer to *ppvObject. No runtime wrapper is built, so the caller
		/// owns that reference and must release it, for example with Marshal.Release.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFGetService([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object punkObject, global::System.Guid* guidService, global::System.Guid* riid, void** ppvObject);

		/// <summary>
		/// Creates a presentation clock. The clock needs a time source, such as the one from
		/// MFCreateSystemTimeSource, before it can run.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreatePresentationClock(out global::Windows.Win32.Media.MediaFoundation.IMFPresentationClock ppPresentationClock);

		/// <summary>
		/// Answers through the HRESULT itself rather than an out value, so the exact success code
		/// matters, not just success versus failure.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFRequireProtectedEnvironment(global::Windows.Win32.Media.MediaFoundation.IMFPresentationDescriptor pPresentationDescriptor);

		/// <summary>
		/// Creates a stand-alone media type handler, for objects that need IMFMediaTypeHandler
		/// behaviour without implementing it.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateSimpleTypeHandler(out global::Windows.Win32.Media.MediaFoundation.IMFMediaTypeHandler ppHandler);

		/// <summary>
		/// Shuts down any object passed in as a bare IUnknown. The object is unusable afterwards,
		/// even while other references to it remain.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFShutdownObject([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pUnk);

		/// <summary>
		/// Creates the audio renderer sink directly, unlike the activate variant below, which
		/// delays creation. pAudioAttributes configures the sink; null means default settings.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateAudioRenderer(global::Windows.Win32.Media.MediaFoundation.IMFAttributes pAudioAttributes, out global::Windows.Win32.Media.MediaFoundation.IMFMediaSink ppSink);

		/// <summary>
		/// Returns an activation object rather than the renderer itself, so a topology can hold it
		/// and the sink is created only when the object is activated.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateAudioRendererActivate(out global::Windows.Win32.Media.MediaFoundation.IMFActivate ppActivate);

		/// <summary>
		/// Works like the audio activate call but is bound to a window: hwndVideo is where frames
		/// are drawn, so that window has to outlive the renderer.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateVideoRendererActivate(global::Windows.Win32.Foundation.HWND hwndVideo, out global::Windows.Win32.Media.MediaFoundation.IMFActivate ppActivate);

		/// <summary>
		/// Creates an MP4 file sink that writes into pIByteStream. The video and audio types are
		/// marked [Optional], and a null type leaves that stream out of the file.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateMPEG4MediaSink(global::Windows.Win32.Media.MediaFoundation.IMFByteStream pIByteStream, [Optional] global::Windows.Win32.Media.MediaFoundation.IMFMediaType pVideoMediaType, [Optional] global::Windows.Win32.Media.MediaFoundation.IMFMediaType pAudioMediaType, out global::Windows.Win32.Media.MediaFoundation.IMFMediaSink ppIMediaSink);

		/// <summary>
		/// Takes the same parameters as the MP4 sink and produces a 3GP container instead.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreate3GPMediaSink(global::Windows.Win32.Media.MediaFoundation.IMFByteStream pIByteStream, [Optional] global::Windows.Win32.Media.MediaFoundation.IMFMediaType pVideoMediaType, [Optional] global::Windows.Win32.Media.MediaFoundation.IMFMediaType pAudioMediaType, out global::Windows.Win32.Media.MediaFoundation.IMFMediaSink ppIMediaSink);

		/// <summary>
		/// The MP3 sink takes only the target byte stream, with no media type argument.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateMP3MediaSink(global::Windows.Win32.Media.MediaFoundation.IMFByteStream pTargetByteStream, out global::Windows.Win32.Media.MediaFoundation.IMFMediaSink ppMediaSink);

		/// <summary>
		/// Creates an AC-3 sink. Here the audio type is required and carries no [Optional], unlike
		/// the MP4 and 3GP sinks.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateAC3MediaSink(global::Windows.Win32.Media.MediaFoundation.IMFByteStream pTargetByteStream, global::Windows.Win32.Media.MediaFoundation.IMFMediaType pAudioMediaType, out global::Windows.Win32.Media.MediaFoundation.IMFMediaSink ppMediaSink);

		/// <summary>
		/// Creates an ADTS sink, with the same required byte stream and audio type pair as the AC-3
		/// sink.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateADTSMediaSink(global::Windows.Win32.Media.MediaFoundation.IMFByteStream pTargetByteStream, global::Windows.Win32.Media.MediaFoundation.IMFMediaType pAudioMediaType, out global::Windows.Win32.Media.MediaFoundation.IMFMediaSink ppMediaSink);

		/// <summary>
		/// Creates a generic muxing sink. guidOutputSubType is passed by value as a 16-byte Guid
		/// and selects the container; both the attributes and the byte stream are marked
		/// [Optional].
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateMuxSink(global::System.Guid guidOutputSubType, [Optional] global::Windows.Win32.Media.MediaFoundation.IMFAttributes pOutputAttributes, [Optional] global::Windows.Win32.Media.MediaFoundation.IMFByteStream pOutputByteStream, out global::Windows.Win32.Media.MediaFoundation.IMFMediaSink ppMuxSink);

		/// <summary>
		/// Creates a fragmented MP4 sink, taking the same arguments as MFCreateMPEG4MediaSink.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateFMPEG4MediaSink(global::Windows.Win32.Media.MediaFoundation.IMFByteStream pIByteStream, [Optional] global::Windows.Win32.Media.MediaFoundation.IMFMediaType pVideoMediaType, [Optional] global::Windows.Win32.Media.MediaFoundation.IMFMediaType pAudioMediaType, out global::Windows.Win32.Media.MediaFoundation.IMFMediaSink ppIMediaSink);

		/// <summary>
		/// Creates a topology loader, which turns a partial topology into a complete one.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateTopoLoader(out global::Windows.Win32.Media.MediaFoundation.IMFTopoLoader ppObj);

		/// <summary>
		/// Creates a sample grabber sink activation object. pIMFMediaType fixes the format that is
		/// delivered, and each sample is handed to the managed callback object, which may be
		/// invoked on threads other than the caller's.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateSampleGrabberSinkActivate(global::Windows.Win32.Media.MediaFoundation.IMFMediaType pIMFMediaType, global::Windows.Win32.Media.MediaFoundation.IMFSampleGrabberSinkCallback pIMFSampleGrabberSinkCallback, out global::Windows.Win32.Media.MediaFoundation.IMFActivate ppIActivate);

		/// <summary>
		/// Creates the default quality manager that a session can be configured with.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateStandardQualityManager(out global::Windows.Win32.Media.MediaFoundation.IMFQualityManager ppQualityManager);

		/// <summary>
		/// Creates a sequencer source. pReserved is an IUnknown slot reserved by the API and is
		/// passed as null.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateSequencerSource([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pReserved, out global::Windows.Win32.Media.MediaFoundation.IMFSequencerSource ppSequencerSource);

		/// <summary>
		/// Builds the PROPVARIANT that places segment dwId at hnsOffset, a time in 100-ns units (1
		/// s = 10,000,000). The PROPVARIANT comes back by value and may own native memory, so it
		/// should be cleared after use.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateSequencerSegmentOffset(uint dwId, long hnsOffset, out global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvarSegmentOffset);

		/// <summary>
		/// Combines the sources held in pSourceCollection into one source that exposes all of their
		/// streams.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateAggregateSource(global::Windows.Win32.Media.MediaFoundation.IMFCollection pSourceCollection, out global::Windows.Win32.Media.MediaFoundation.IMFMediaSource ppAggSource);

		/// <summary>
		/// Creates a cache that holds network credentials for reuse across requests.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateCredentialCache(out global::Windows.Win32.Media.MediaFoundation.IMFNetCredentialCache ppCache);

		/// <summary>
		/// Creates a proxy locator for the protocol named by pszProtocol. A PCWSTR wraps a raw
		/// pointer to UTF-16 text, so the caller keeps that text fixed in memory for the duration
		/// of the call.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateProxyLocator(global::Windows.Win32.Foundation.PCWSTR pszProtocol, global::Windows.Win32.UI.Shell.PropertiesSystem.IPropertyStore pProxyConfig, out global::Windows.Win32.Media.MediaFoundation.IMFNetProxyLocator ppProxyLocator);

		/// <summary>
		/// Creates the network scheme handler with the interface that riid names. It is returned as
		/// a raw pointer, which the caller must release.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFCreateNetSchemePlugin(global::System.Guid* riid, void** ppvHandler);

		/// <summary>
		/// Creates a protected media path server; dwCreationFlags is a plain bit set.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreatePMPServer(uint dwCreationFlags, out global::Windows.Win32.Media.MediaFoundation.IMFPMPServer ppPMPServer);

		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateRemoteDesktopPlugin(out global::Windows.Win32.Media.MediaFoundation.IMFRemoteDesktopPlugin ppPlugin);

		/// <summary>
		/// Imported from the MF library, although the function name carries no MF prefix.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT CreateNamedPropertyStore(out global::Windows.Win32.UI.Shell.PropertiesSystem.INamedPropertyStore ppStore);

		/// <summary>
		/// Creates a transform that passes samples from its input to its output unchanged.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateSampleCopierMFT(out global::Windows.Win32.Media.MediaFoundation.IMFTransform ppCopierMFT);

		/// <summary>
		/// Creates an empty transcode profile. Audio, video and container attributes are set on it
		/// before it is passed to MFCreateTranscodeTopology.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateTranscodeProfile(out global::Windows.Win32.Media.MediaFoundation.IMFTranscodeProfile ppTranscodeProfile);

		/// <summary>
		/// Builds a full transcode topology from a source and a filled-in profile, writing to the
		/// file named by pwszOutputFilePath.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateTranscodeTopology(global::Windows.Win32.Media.MediaFoundation.IMFMediaSource pSrc, global::Windows.Win32.Foundation.PCWSTR pwszOutputFilePath, global::Windows.Win32.Media.MediaFoundation.IMFTranscodeProfile pProfile, out global::Windows.Win32.Media.MediaFoundation.IMFTopology ppTranscodeTopo);

		/// <summary>
		/// Works like the call above but writes to a byte stream instead of a path, so output can
		/// go to memory or to any custom stream.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateTranscodeTopologyFromByteStream(global::Windows.Win32.Media.MediaFoundation.IMFMediaSource pSrc, global::Windows.Win32.Media.MediaFoundation.IMFByteStream pOutputStream, global::Windows.Win32.Media.MediaFoundation.IMFTranscodeProfile pProfile, out global::Windows.Win32.Media.MediaFoundation.IMFTopology ppTranscodeTopo);

		/// <summary>
		/// Lists the audio output types that encoders offer for one subtype. guidSubType is a
		/// pointer, so the Guid must sit in a local or fixed storage during the call.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFTranscodeGetAudioOutputAvailableTypes(global::System.Guid* guidSubType, uint dwMFTFlags, [Optional] global::Windows.Win32.Media.MediaFoundation.IMFAttributes pCodecConfig, out global::Windows.Win32.Media.MediaFoundation.IMFCollection ppAvailableTypes);

		/// <summary>
		/// Creates an activation object for the transcode sink.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateTranscodeSinkActivate(out global::Windows.Win32.Media.MediaFoundation.IMFActivate ppActivate);

		/// <summary>
		/// Enumerates capture devices that match pAttributes. They come back as a raw array of raw
		/// IMFActivate pointers, with the count written to *pcSourceActivate. No wrappers are
		/// created, so the caller must release each of the count elements and free the array with
		/// the COM task allocator, for example Marshal.FreeCoTaskMem.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFEnumDeviceSources(global::Windows.Win32.Media.MediaFoundation.IMFAttributes pAttributes, out global::Windows.Win32.Media.MediaFoundation.IMFActivate_unmanaged** pppSourceActivate, uint* pcSourceActivate);

		/// <summary>
		/// Creates a device source directly from attributes that identify the device, for example
		/// values copied from one of the enumerated activation objects.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateDeviceSource(global::Windows.Win32.Media.MediaFoundation.IMFAttributes pAttributes, out global::Windows.Win32.Media.MediaFoundation.IMFMediaSource ppSource);

		/// <summary>
		/// The activate variant of the device source call, which delays creation until the object
		/// is activated.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateDeviceSourceActivate(global::Windows.Win32.Media.MediaFoundation.IMFAttributes pAttributes, out global::Windows.Win32.Media.MediaFoundation.IMFActivate ppActivate);

		/// <summary>
		/// Creates an object for access to the protected environment.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateProtectedEnvironmentAccess(out global::Windows.Win32.Media.MediaFoundation.IMFProtectedEnvironmentAccess ppAccess);

		/// <summary>
		/// Loads a signed library by name; pszName is a UTF-16 pointer wrapped in a PCWSTR.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFLoadSignedLibrary(global::Windows.Win32.Foundation.PCWSTR pszName, out global::Windows.Win32.Media.MediaFoundation.IMFSignedLibrary ppLib);

		/// <summary>
		/// Gets the system id object, marshalled out as a runtime wrapper.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFGetSystemId(out global::Windows.Win32.Media.MediaFoundation.IMFSystemId ppId);

		/// <summary>
		/// Takes a verifier buffer of size bytes as input and writes a string pointer to *id. That
		/// string is native memory the marshaller does not own, so the caller frees it.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFGetLocalId(byte* verifier, uint size, PWSTR* id);

		/// <summary>
		/// Creates an empty ASF content info object, the header model shared by the ASF splitter,
		/// multiplexer and sink calls below.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateASFContentInfo(out global::Windows.Win32.Media.MediaFoundation.IMFASFContentInfo ppIContentInfo);

		/// <summary>
		/// Creates an ASF indexer, used to read or write the index of ASF content.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateASFIndexer(out global::Windows.Win32.Media.MediaFoundation.IMFASFIndexer ppIIndexer);

		/// <summary>
		/// Places the index stream at cbIndexStartOffset, a byte offset into the content stream;
		/// for example, 4096 starts the index 4096 bytes in.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateASFIndexerByteStream(global::Windows.Win32.Media.MediaFoundation.IMFByteStream pIContentByteStream, ulong cbIndexStartOffset, out global::Windows.Win32.Media.MediaFoundation.IMFByteStream pIIndexByteStream);

		/// <summary>
		/// Creates an ASF splitter, which parses ASF data into per-stream samples.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateASFSplitter(out global::Windows.Win32.Media.MediaFoundation.IMFASFSplitter ppISplitter);

		/// <summary>
		/// Creates an empty ASF profile; the two converters below move a profile to and from a
		/// presentation descriptor.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateASFProfile(out global::Windows.Win32.Media.MediaFoundation.IMFASFProfile ppIProfile);

		/// <summary>
		/// Converts a presentation descriptor into an ASF profile, the reverse of the next import.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateASFProfileFromPresentationDescriptor(global::Windows.Win32.Media.MediaFoundation.IMFPresentationDescriptor pIPD, out global::Windows.Win32.Media.MediaFoundation.IMFASFProfile ppIProfile);

		/// <summary>
		/// Converts an ASF profile into a presentation descriptor, the reverse of the previous
		/// call.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreatePresentationDescriptorFromASFProfile(global::Windows.Win32.Media.MediaFoundation.IMFASFProfile pIProfile, out global::Windows.Win32.Media.MediaFoundation.IMFPresentationDescriptor ppIPD);

		/// <summary>
		/// Creates an ASF multiplexer, which packs per-stream samples into ASF packets.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateASFMultiplexer(out global::Windows.Win32.Media.MediaFoundation.IMFASFMultiplexer ppIMultiplexer);

		/// <summary>
		/// Creates a stream selector bound to the given profile.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateASFStreamSelector(global::Windows.Win32.Media.MediaFoundation.IMFASFProfile pIASFProfile, out global::Windows.Win32.Media.MediaFoundation.IMFASFStreamSelector ppSelector);

		/// <summary>
		/// Creates an ASF file sink that writes to a byte stream.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateASFMediaSink(global::Windows.Win32.Media.MediaFoundation.IMFByteStream pIByteStream, out global::Windows.Win32.Media.MediaFoundation.IMFMediaSink ppIMediaSink);

		/// <summary>
		/// The activate variant of the ASF sink, which takes a file name instead of a stream, plus
		/// the content info that describes the header.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateASFMediaSinkActivate(global::Windows.Win32.Foundation.PCWSTR pwszFileName, global::Windows.Win32.Media.MediaFoundation.IMFASFContentInfo pContentInfo, out global::Windows.Win32.Media.MediaFoundation.IMFActivate ppIActivate);

		/// <summary>
		/// Creates an activation object for a video encoder; the output type and encoder properties
		/// are fixed when it is created.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateWMVEncoderActivate(global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMediaType, global::Windows.Win32.UI.Shell.PropertiesSystem.IPropertyStore pEncodingConfigurationProperties, out global::Windows.Win32.Media.MediaFoundation.IMFActivate ppActivate);

		/// <summary>
		/// The audio counterpart of the encoder activate above, with the same parameters.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateWMAEncoderActivate(global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMediaType, global::Windows.Win32.UI.Shell.PropertiesSystem.IPropertyStore pEncodingConfigurationProperties, out global::Windows.Win32.Media.MediaFoundation.IMFActivate ppActivate);

		/// <summary>
		/// Creates a streaming-oriented ASF sink on a byte stream.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateASFStreamingMediaSink(global::Windows.Win32.Media.MediaFoundation.IMFByteStream pIByteStream, out global::Windows.Win32.Media.MediaFoundation.IMFMediaSink ppIMediaSink);

		/// <summary>
		/// The activate form of the streaming ASF sink. The byte stream itself comes from
		/// pByteStreamActivate, so it is created only when the sink is activated.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateASFStreamingMediaSinkActivate(global::Windows.Win32.Media.MediaFoundation.IMFActivate pByteStreamActivate, global::Windows.Win32.Media.MediaFoundation.IMFASFContentInfo pContentInfo, out global::Windows.Win32.Media.MediaFoundation.IMFActivate ppIActivate);

		/// <summary>
		/// Creates a video renderer with the interface that riidRenderer names, returned as a raw
		/// pointer the caller must release. It has no SupportedOSPlatform attribute, so the
		/// platform analyzer raises no warning at its call sites.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFCreateVideoRenderer(global::System.Guid* riidRenderer, void** ppVideoRenderer);

		/// <summary>
		/// Its attribute requires Windows build 10.0.19041. Calls outside an
		/// OperatingSystem.IsWindowsVersionAtLeast(10, 0, 19041) check get a platform analyzer
		/// warning.
		/// </summary>
		[DllImport("MF", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.19041")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateEncryptedMediaExtensionsStoreActivate(global::Windows.Win32.Media.MediaFoundation.IMFPMPHostApp pmpHost, global::Windows.Win32.System.Com.IStream objectStream, global::Windows.Win32.Foundation.PCWSTR classId, out global::Windows.Win32.Media.MediaFoundation.IMFActivate activate);

		/// <summary>
		/// Writes the attribute store pAttr to a COM stream. MFDeserializeAttributesFromStream
		/// reads it back, and both calls must use the same dwOptions.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFSerializeAttributesToStream(global::Windows.Win32.Media.MediaFoundation.IMFAttributes pAttr, uint dwOptions, global::Windows.Win32.System.Com.IStream pStm);

		/// <summary>
		/// Reads attributes written by MFSerializeAttributesToStream into an existing store, which
		/// the caller creates first, for example with MFCreateAttributes.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFDeserializeAttributesFromStream(global::Windows.Win32.Media.MediaFoundation.IMFAttributes pAttr, uint dwOptions, global::Windows.Win32.System.Com.IStream pStm);

		/// <summary>
		/// Creates an empty activation object for a transform.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateTransformActivate(out global::Windows.Win32.Media.MediaFoundation.IMFActivate ppActivate);

		/// <summary>
		/// Creates a source resolver, which turns a URL or byte stream into a media source.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateSourceResolver(out global::Windows.Win32.Media.MediaFoundation.IMFSourceResolver ppISourceResolver);

		/// <summary>
		/// Creates an in-memory property store. Like CreateNamedPropertyStore, it has no MF prefix,
		/// but it comes from MFPLAT.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT CreatePropertyStore(out global::Windows.Win32.UI.Shell.PropertiesSystem.IPropertyStore ppStore);

		/// <summary>
		/// Returns the supported URL schemes as a PROPVARIANT string vector. The out struct owns
		/// native memory, so it should be cleared after reading.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFGetSupportedSchemes(out global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pPropVarSchemeArray);

		/// <summary>
		/// Has the same shape as MFGetSupportedSchemes and lists MIME types instead.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFGetSupportedMimeTypes(out global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pPropVarMimeTypeArray);

		/// <summary>
		/// Returns the system time directly as a long in 100-ns units, with no HRESULT to check;
		/// dividing by MFCLOCK_FREQUENCY_HNS (10,000,000) gives seconds.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern long MFGetSystemTime();

		/// <summary>
		/// Creates a time source driven by the system clock, usable as the source for a
		/// presentation clock.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateSystemTimeSource(out global::Windows.Win32.Media.MediaFoundation.IMFPresentationTimeSource ppSystemTimeSource);

		/// <summary>
		/// cStreamDescriptors and the array length must agree: the marshaller copies the managed
		/// array as given, while SizeParamIndex = 0 ties the native length to the count. For two
		/// descriptors, pass 2 and an array of two. The array is [Optional], so null with a count
		/// of 0 describes no streams.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreatePresentationDescriptor(uint cStreamDescriptors, [Optional] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 0)] global::Windows.Win32.Media.MediaFoundation.IMFStreamDescriptor[] apStreamDescriptors, out global::Windows.Win32.Media.MediaFoundation.IMFPresentationDescriptor ppPresentationDescriptor);

		/// <summary>
		/// Serializes a descriptor into a native buffer returned through ppbData, with its length
		/// in *pcbData. The buffer is not managed memory, so the caller copies it out and then
		/// frees it with the COM task allocator.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFSerializePresentationDescriptor(global::Windows.Win32.Media.MediaFoundation.IMFPresentationDescriptor pPD, uint* pcbData, byte** ppbData);

		/// <summary>
		/// Rebuilds a descriptor from cbData bytes at pbData, for example the buffer and length
		/// produced by the call above.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFDeserializePresentationDescriptor(uint cbData, byte* pbData, out global::Windows.Win32.Media.MediaFoundation.IMFPresentationDescriptor ppPD);

		/// <summary>
		/// dwStreamIdentifier names the stream. cMediaTypes is parameter index 1, which
		/// SizeParamIndex points to, so it must equal apMediaTypes.Length.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateStreamDescriptor(uint dwStreamIdentifier, uint cMediaTypes, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 1)] global::Windows.Win32.Media.MediaFoundation.IMFMediaType[] apMediaTypes, out global::Windows.Win32.Media.MediaFoundation.IMFStreamDescriptor ppDescriptor);

		/// <summary>
		/// Creates a sample that can report when all of its consumers have released it.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateTrackedSample(out global::Windows.Win32.Media.MediaFoundation.IMFTrackedSample ppMFSample);

		/// <summary>
		/// Wraps a COM IStream as a Media Foundation byte stream; MFCreateStreamOnMFByteStream does
		/// the reverse.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateMFByteStreamOnStream(global::Windows.Win32.System.Com.IStream pStream, out global::Windows.Win32.Media.MediaFoundation.IMFByteStream ppByteStream);

		/// <summary>
		/// The reverse wrapper: a Media Foundation byte stream in, a COM IStream out.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateStreamOnMFByteStream(global::Windows.Win32.Media.MediaFoundation.IMFByteStream pByteStream, out global::Windows.Win32.System.Com.IStream ppStream);

		/// <summary>
		/// The Ex form, which takes the stream as a bare IUnknown, so any object the native side
		/// accepts as a stream can be passed.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateMFByteStreamOnStreamEx([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object punkStream, out global::Windows.Win32.Media.MediaFoundation.IMFByteStream ppByteStream);

		/// <summary>
		/// The Ex reverse form, which returns the interface named by riid as a raw pointer owned by
		/// the caller.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFCreateStreamOnMFByteStreamEx(global::Windows.Win32.Media.MediaFoundation.IMFByteStream pByteStream, global::System.Guid* riid, void** ppv);

		/// <summary>
		/// Builds a media type from a properties object passed as IUnknown.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateMediaTypeFromProperties([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object punkStream, out global::Windows.Win32.Media.MediaFoundation.IMFMediaType ppMediaType);

		/// <summary>
		/// The reverse of MFCreateMediaTypeFromProperties: returns a properties object with the
		/// interface named by riid, as a raw pointer owned by the caller.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFCreatePropertiesFromMediaType(global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMediaType, global::System.Guid* riid, void** ppv);

		/// <summary>
		/// Creates a content protection device for the protection system whose GUID
		/// ProtectionSystemId points to.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.10240")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFCreateContentProtectionDevice(global::System.Guid* ProtectionSystemId, out global::Windows.Win32.Media.MediaFoundation.IMFContentProtectionDevice ContentProtectionDevice);

		/// <summary>
		/// Reports support through *isSupported rather than through the HRESULT. That BOOL is
		/// meaningful only when the call succeeds, so the HRESULT is tested first.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.10240")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFIsContentProtectionDeviceSupported(global::System.Guid* ProtectionSystemId, global::Windows.Win32.Foundation.BOOL* isSupported);

		/// <summary>
		/// pD3DManager is marked [Optional]; with null, no Direct3D device manager is shared with
		/// the decryptor context.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.10240")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFCreateContentDecryptorContext(global::System.Guid* guidMediaProtectionSystemId, [Optional] global::Windows.Win32.Media.MediaFoundation.IMFDXGIDeviceManager pD3DManager, global::Windows.Win32.Media.MediaFoundation.IMFContentProtectionDevice pContentProtectionDevice, out global::Windows.Win32.Media.MediaFoundation.IMFContentDecryptorContext ppContentDecryptorContext);

		/// <summary>
		/// Takes a Direct3D 12 device and returns a sync object with the interface named by riid,
		/// as a raw pointer owned by the caller. It has no SupportedOSPlatform attribute, so the
		/// analyzer raises no platform warning.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFCreateD3D12SynchronizationObject(global::Windows.Win32.Graphics.Direct3D12.ID3D12Device pDevice, global::System.Guid* riid, void** ppvSyncObject);

		/// <summary>
		/// Starts Media Foundation and is called with MF_VERSION and a startup flag, for example
		/// MFSTARTUP_FULL (0). Each successful call is matched by one MFShutdown, and other Media
		/// Foundation calls belong between the two.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFStartup(uint Version, uint dwFlags);

		/// <summary>
		/// Pairs with a successful MFStartup. Objects obtained from Media Foundation should be shut
		/// down and released before this call.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFShutdown();

		/// <summary>
		/// Adds one lock that keeps the platform running. Every MFLockPlatform needs one
		/// MFUnlockPlatform, so two locks need two unlocks.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFLockPlatform();

		/// <summary>
		/// Removes one lock taken by MFLockPlatform.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFUnlockPlatform();

		/// <summary>
		/// Queues pCallback on work queue dwQueue, for example MFASYNC_CALLBACK_QUEUE_STANDARD (1).
		/// pState is handed back unchanged through the async result when the callback runs.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFPutWorkItem(uint dwQueue, global::Windows.Win32.Media.MediaFoundation.IMFAsyncCallback pCallback, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pState);

		/// <summary>
		/// Works like MFPutWorkItem but adds a Priority; pState is marked [Optional] here.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFPutWorkItem2(uint dwQueue, int Priority, global::Windows.Win32.Media.MediaFoundation.IMFAsyncCallback pCallback, [Optional] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pState);

		/// <summary>
		/// Queues an async result that was built earlier, for example with MFCreateAsyncResult,
		/// instead of a callback and state.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFPutWorkItemEx(uint dwQueue, global::Windows.Win32.Media.MediaFoundation.IMFAsyncResult pResult);

		/// <summary>
		/// The async-result form with a priority.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFPutWorkItemEx2(uint dwQueue, int Priority, global::Windows.Win32.Media.MediaFoundation.IMFAsyncResult pResult);

		/// <summary>
		/// Queues pResult to run when the event handle hEvent is signaled. If pKey is not null, it
		/// receives a key that MFCancelWorkItem accepts.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFPutWaitingWorkItem(global::Windows.Win32.Foundation.HANDLE hEvent, int Priority, global::Windows.Win32.Media.MediaFoundation.IMFAsyncResult pResult, [Optional] ulong* pKey);

		/// <summary>
		/// Creates a serial queue on top of dwWorkQueue and writes its id to *pdwWorkQueue; items
		/// on it run one at a time, in order.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFAllocateSerialWorkQueue(uint dwWorkQueue, uint* pdwWorkQueue);

		/// <summary>
		/// Schedules pResult to run after Timeout milliseconds. The optional key can cancel it with
		/// MFCancelWorkItem before it fires.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFScheduleWorkItemEx(global::Windows.Win32.Media.MediaFoundation.IMFAsyncResult pResult, long Timeout, [Optional] ulong* pKey);

		/// <summary>
		/// The callback-and-state form of MFScheduleWorkItemEx, with the same Timeout and key
		/// rules.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFScheduleWorkItem(global::Windows.Win32.Media.MediaFoundation.IMFAsyncCallback pCallback, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pState, long Timeout, [Optional] ulong* pKey);

		/// <summary>
		/// Cancels a scheduled or waiting item using the key those calls returned; the key is a
		/// ulong, matching their ulong* outputs.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCancelWorkItem(ulong Key);

		/// <summary>
		/// Writes the period of the platform timer to *Periodicity.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFGetTimerPeriodicity(uint* Periodicity);

		/// <summary>
		/// Registers a function to be called on each timer period, with pContext passed along. The
		/// delegate is marshalled as a native function pointer, and the runtime does not keep it
		/// alive for the native side. The caller must therefore hold a reference to it until
		/// MFRemovePeriodicCallback is called with the key from *pdwKey; otherwise the garbage
		/// collector may collect it while it is still registered.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFAddPeriodicCallback([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.FunctionPtr)] global::Windows.Win32.Media.MediaFoundation.MFPERIODICCALLBACK Callback, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pContext, [Optional] uint* pdwKey);

		/// <summary>
		/// Unregisters a periodic callback using the key that MFAddPeriodicCallback returned. Only
		/// after this call may the delegate be let go.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFRemovePeriodicCallback(uint dwKey);

		/// <summary>
		/// Allocates a new work queue of the given type and writes its id. Like
		/// MFAllocateWorkQueue, it holds a lock that MFUnlockWorkQueue releases.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFAllocateWorkQueueEx(global::Windows.Win32.Media.MediaFoundation.MFASYNC_WORKQUEUE_TYPE WorkQueueType, uint* pdwWorkQueue);

		/// <summary>
		/// Allocates a private work queue. The id written to *pdwWorkQueue stays valid until it is
		/// unlocked with MFUnlockWorkQueue.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFAllocateWorkQueue(uint* pdwWorkQueue);

		/// <summary>
		/// Adds one lock to queue dwWorkQueue; each lock needs a matching MFUnlockWorkQueue.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFLockWorkQueue(uint dwWorkQueue);

		/// <summary>
		/// Removes one lock. Once the last lock is gone, the queue's id must no longer be used.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFUnlockWorkQueue(uint dwWorkQueue);

		/// <summary>
		/// Begins asynchronous registration of a work queue with the multimedia class scheduler
		/// service under class wszClass. Completion is reported to pDoneCallback, which then calls
		/// MFEndRegisterWorkQueueWithMMCSS.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFBeginRegisterWorkQueueWithMMCSS(uint dwWorkQueueId, global::Windows.Win32.Foundation.PCWSTR wszClass, uint dwTaskId, global::Windows.Win32.Media.MediaFoundation.IMFAsyncCallback pDoneCallback, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pDoneState);

		/// <summary>
		/// The Ex form, which also takes a priority, lPriority.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFBeginRegisterWorkQueueWithMMCSSEx(uint dwWorkQueueId, global::Windows.Win32.Foundation.PCWSTR wszClass, uint dwTaskId, int lPriority, global::Windows.Win32.Media.MediaFoundation.IMFAsyncCallback pDoneCallback, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pDoneState);

		/// <summary>
		/// Completes a registration begun above, using the async result passed to the done
		/// callback, and writes the assigned task id.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFEndRegisterWorkQueueWithMMCSS(global::Windows.Win32.Media.MediaFoundation.IMFAsyncResult pResult, uint* pdwTaskId);

		/// <summary>
		/// Begins unregistering; it is paired with MFEndUnregisterWorkQueueWithMMCSS in the done
		/// callback.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFBeginUnregisterWorkQueueWithMMCSS(uint dwWorkQueueId, global::Windows.Win32.Media.MediaFoundation.IMFAsyncCallback pDoneCallback, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pDoneState);

		/// <summary>
		/// Completes the unregistration started above.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFEndUnregisterWorkQueueWithMMCSS(global::Windows.Win32.Media.MediaFoundation.IMFAsyncResult pResult);

		/// <summary>
		/// Uses a two-call pattern: pass a null pwszClass (it is marked [Optional]) to get the
		/// needed length in *pcchClass, then allocate that many chars and call again. Counts are in
		/// characters, not bytes.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFGetWorkQueueMMCSSClass(uint dwWorkQueueId, [Optional] global::Windows.Win32.Foundation.PWSTR pwszClass, uint* pcchClass);

		/// <summary>
		/// Writes the scheduler task id of queue dwWorkQueueId.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFGetWorkQueueMMCSSTaskId(uint dwWorkQueueId, uint* pdwTaskId);

		/// <summary>
		/// Registers the platform's queues with a scheduler class; MFUnregisterPlatformFromMMCSS
		/// undoes this.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFRegisterPlatformWithMMCSS(global::Windows.Win32.Foundation.PCWSTR wszClass, uint* pdwTaskId, int lPriority);

		/// <summary>
		/// Reverses MFRegisterPlatformWithMMCSS.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFUnregisterPlatformFromMMCSS();

		/// <summary>
		/// Locks a shared queue by class name and writes its id to *pID; the lock is released with
		/// MFUnlockWorkQueue.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFLockSharedWorkQueue(global::Windows.Win32.Foundation.PCWSTR wszClass, int BasePriority, uint* pdwTaskId, uint* pID);

		/// <summary>
		/// Writes the scheduler priority of a queue into *lPriority.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFGetWorkQueueMMCSSPriority(uint dwWorkQueueId, int* lPriority);

		/// <summary>
		/// Bundles an object, a callback and a state into one async result, which the put calls or
		/// MFInvokeCallback can then dispatch.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateAsyncResult([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object punkObject, global::Windows.Win32.Media.MediaFoundation.IMFAsyncCallback pCallback, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object punkState, out global::Windows.Win32.Media.MediaFoundation.IMFAsyncResult ppAsyncResult);

		/// <summary>
		/// Runs the callback held in pAsyncResult.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFInvokeCallback(global::Windows.Win32.Media.MediaFoundation.IMFAsyncResult pAsyncResult);

		/// <summary>
		/// Opens or creates a file as a byte stream. The access mode, open mode and flags are
		/// separate enums, and pwszFileURL points to UTF-16 text.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateFile(global::Windows.Win32.Media.MediaFoundation.MF_FILE_ACCESSMODE AccessMode, global::Windows.Win32.Media.MediaFoundation.MF_FILE_OPENMODE OpenMode, global::Windows.Win32.Media.MediaFoundation.MF_FILE_FLAGS fFlags, global::Windows.Win32.Foundation.PCWSTR pwszFileURL, out global::Windows.Win32.Media.MediaFoundation.IMFByteStream ppIByteStream);

		/// <summary>
		/// The temporary-file counterpart, with no path argument.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateTempFile(global::Windows.Win32.Media.MediaFoundation.MF_FILE_ACCESSMODE AccessMode, global::Windows.Win32.Media.MediaFoundation.MF_FILE_OPENMODE OpenMode, global::Windows.Win32.Media.MediaFoundation.MF_FILE_FLAGS fFlags, out global::Windows.Win32.Media.MediaFoundation.IMFByteStream ppIByteStream);

		/// <summary>
		/// Starts opening a file asynchronously. pCallback runs when the open finishes and calls
		/// MFEndCreateFile. Until then, ppCancelCookie holds an object that MFCancelCreateFile
		/// accepts.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFBeginCreateFile(global::Windows.Win32.Media.MediaFoundation.MF_FILE_ACCESSMODE AccessMode, global::Windows.Win32.Media.MediaFoundation.MF_FILE_OPENMODE OpenMode, global::Windows.Win32.Media.MediaFoundation.MF_FILE_FLAGS fFlags, global::Windows.Win32.Foundation.PCWSTR pwszFilePath, global::Windows.Win32.Media.MediaFoundation.IMFAsyncCallback pCallback, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pState, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppCancelCookie);

		/// <summary>
		/// Finishes MFBeginCreateFile, given the result passed to the callback, and returns the
		/// byte stream.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFEndCreateFile(global::Windows.Win32.Media.MediaFoundation.IMFAsyncResult pResult, out global::Windows.Win32.Media.MediaFoundation.IMFByteStream ppFile);

		/// <summary>
		/// Cancels a pending MFBeginCreateFile using its cookie.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCancelCreateFile([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pCancelCookie);

		/// <summary>
		/// Allocates a system-memory buffer of cbMaxLength bytes; for example, one 1920×1080 frame
		/// at 4 bytes per pixel needs 8,294,400. The current length is set by whoever writes into
		/// the buffer.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateMemoryBuffer(uint cbMaxLength, out global::Windows.Win32.Media.MediaFoundation.IMFMediaBuffer ppBuffer);

		/// <summary>
		/// Exposes a window of pBuffer that starts cbOffset bytes in and is dwLength long; for
		/// example, offset 100 and length 50 cover bytes 100 to 149.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateMediaBufferWrapper(global::Windows.Win32.Media.MediaFoundation.IMFMediaBuffer pBuffer, uint cbOffset, uint dwLength, out global::Windows.Win32.Media.MediaFoundation.IMFMediaBuffer ppBuffer);

		/// <summary>
		/// Presents a Media Foundation buffer as a DirectX Media Objects IMediaBuffer that starts
		/// cbOffset bytes in; pSample is marked [Optional].
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateLegacyMediaBufferOnMFMediaBuffer([Optional] global::Windows.Win32.Media.MediaFoundation.IMFSample pSample, global::Windows.Win32.Media.MediaFoundation.IMFMediaBuffer pMFMediaBuffer, uint cbOffset, out global::Windows.Win32.Media.DxMediaObjects.IMediaBuffer ppMediaBuffer);

		/// <summary>
		/// Maps a Direct3D 9 format code, given as a uint, to a DXGI_FORMAT and returns it
		/// directly, with no HRESULT.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT MFMapDX9FormatToDXGIFormat(uint dx9);

		/// <summary>
		/// The inverse mapping, from a DXGI_FORMAT to the Direct3D 9 code as a uint.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern uint MFMapDXGIFormatToDX9Format(global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT dx11);

		/// <summary>
		/// Locks the shared DXGI device manager and returns it. If *pResetToken is given, it
		/// receives the reset token. Pair this call with MFUnlockDXGIDeviceManager.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFLockDXGIDeviceManager([Optional] uint* pResetToken, out global::Windows.Win32.Media.MediaFoundation.IMFDXGIDeviceManager ppManager);

		/// <summary>
		/// Releases the lock taken by MFLockDXGIDeviceManager.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFUnlockDXGIDeviceManager();

		/// <summary>
		/// Wraps a Direct3D surface, passed as IUnknown, in a media buffer. fBottomUpWhenLinear
		/// sets the row order when the buffer is read as linear memory.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFCreateDXSurfaceBuffer(global::System.Guid* riid, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object punkSurface, global::Windows.Win32.Foundation.BOOL fBottomUpWhenLinear, out global::Windows.Win32.Media.MediaFoundation.IMFMediaBuffer ppBuffer);

		/// <summary>
		/// Wraps a WIC bitmap, passed as IUnknown, in a media buffer; riid names the interface of
		/// that object.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFCreateWICBitmapBuffer(global::System.Guid* riid, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object punkSurface, out global::Windows.Win32.Media.MediaFoundation.IMFMediaBuffer ppBuffer);

		/// <summary>
		/// The DXGI counterpart. uSubresourceIndex picks a subresource of the texture; with one mip
		/// level per array slice, slice 3 is subresource 3.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFCreateDXGISurfaceBuffer(global::System.Guid* riid, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object punkSurface, uint uSubresourceIndex, global::Windows.Win32.Foundation.BOOL fBottomUpWhenLinear, out global::Windows.Win32.Media.MediaFoundation.IMFMediaBuffer ppBuffer);

		/// <summary>
		/// Names its library as "MFPLAT.DLL" with the extension written out, and the loader
		/// resolves it to the same system32 module as the "MFPLAT" imports. It has no
		/// SupportedOSPlatform attribute.
		/// </summary>
		[DllImport("MFPLAT.DLL", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFCreateDXGICrossAdapterBuffer(global::System.Guid* riid, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object punkDevice, global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMediaType, uint uSubresource, out global::Windows.Win32.Media.MediaFoundation.IMFMediaBuffer ppBuffer);

		/// <summary>
		/// Creates a video sample allocator with the interface named by riid, as a raw pointer
		/// owned by the caller.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFCreateVideoSampleAllocatorEx(global::System.Guid* riid, void** ppSampleAllocator);

		/// <summary>
		/// Creates a DXGI device manager and writes a reset token, which later ResetDevice calls on
		/// the manager must present.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFCreateDXGIDeviceManager(uint* resetToken, out global::Windows.Win32.Media.MediaFoundation.IMFDXGIDeviceManager ppDeviceManager);

		/// <summary>
		/// Writes the manager's mode into *mode. Like MFCreateDXGICrossAdapterBuffer, it imports
		/// from "MFPLAT.DLL" and has no platform attribute.
		/// </summary>
		[DllImport("MFPLAT.DLL", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFGetDXGIDeviceManageMode([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pDeviceManager, global::Windows.Win32.Media.MediaFoundation.MF_DXGI_DEVICE_MANAGER_MODE* mode);

		/// <summary>
		/// cbAligment takes one of the MF_*_BYTE_ALIGNMENT masks, which are the size minus one;
		/// MF_16_BYTE_ALIGNMENT (15) requests 16-byte alignment.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateAlignedMemoryBuffer(uint cbMaxLength, uint cbAligment, out global::Windows.Win32.Media.MediaFoundation.IMFMediaBuffer ppBuffer);

		/// <summary>
		/// pvValue is passed with in, so the PROPVARIANT goes by read-only reference and is not
		/// copied back. met is the event type and hrStatus the status the event carries.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFCreateMediaEvent(uint met, global::System.Guid* guidExtendedType, global::Windows.Win32.Foundation.HRESULT hrStatus, in global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvValue, out global::Windows.Win32.Media.MediaFoundation.IMFMediaEvent ppEvent);

		/// <summary>
		/// Creates an event queue, which objects use to implement their own event generator.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateEventQueue(out global::Windows.Win32.Media.MediaFoundation.IMFMediaEventQueue ppMediaEventQueue);

		/// <summary>
		/// Creates an empty sample with no buffers; buffers and time stamps are added afterwards.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateSample(out global::Windows.Win32.Media.MediaFoundation.IMFSample ppIMFSample);

		/// <summary>
		/// The out parameter comes first here. cInitialSize only sizes the first allocation, for
		/// example 4 for about four entries, and the store grows beyond it as needed.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateAttributes(out global::Windows.Win32.Media.MediaFoundation.IMFAttributes ppMFAttributes, uint cInitialSize);

		/// <summary>
		/// Loads attributes from a blob of cbBufSize bytes, in the format written by
		/// MFGetAttributesAsBlob.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFInitAttributesFromBlob(global::Windows.Win32.Media.MediaFoundation.IMFAttributes pAttributes, byte* pBuf, uint cbBufSize);

		/// <summary>
		/// This is the first step of a two-step export: it writes the needed blob size, for example
		/// 64, so the caller allocates 64 bytes before calling MFGetAttributesAsBlob.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFGetAttributesAsBlobSize(global::Windows.Win32.Media.MediaFoundation.IMFAttributes pAttributes, uint* pcbBufSize);

		/// <summary>
		/// This is the second step: it fills pBuf, whose cbBufSize must be at least the value from
		/// MFGetAttributesAsBlobSize. Changing the attributes between the two calls can change the
		/// needed size.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFGetAttributesAsBlob(global::Windows.Win32.Media.MediaFoundation.IMFAttributes pAttributes, byte* pBuf, uint cbBufSize);

		/// <summary>
		/// Registers a transform CLSID under a category. clsidMFT and guidCategory are passed by
		/// value, and pszName is a writable PWSTR. The input and output type arrays are [Optional]
		/// pointers paired with their counts, for example 2 entries with cInputTypes = 2.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFTRegister(global::System.Guid clsidMFT, global::System.Guid guidCategory, global::Windows.Win32.Foundation.PWSTR pszName, uint Flags, uint cInputTypes, [Optional] global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO* pInputTypes, uint cOutputTypes, [Optional] global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO* pOutputTypes, [Optional] global::Windows.Win32.Media.MediaFoundation.IMFAttributes pAttributes);

		/// <summary>
		/// Removes a registration made by MFTRegister for the same CLSID.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFTUnregister(global::System.Guid clsidMFT);

		/// <summary>
		/// Registers a class factory for this process only, instead of system-wide, with the same
		/// type-array rules as MFTRegister.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFTRegisterLocal(global::Windows.Win32.System.Com.IClassFactory pClassFactory, global::System.Guid* guidCategory, global::Windows.Win32.Foundation.PCWSTR pszName, uint Flags, uint cInputTypes, [Optional] global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO* pInputTypes, uint cOutputTypes, [Optional] global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO* pOutputTypes);

		/// <summary>
		/// Unregisters a local factory; pClassFactory is marked [Optional].
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFTUnregisterLocal([Optional] global::Windows.Win32.System.Com.IClassFactory pClassFactory);

		/// <summary>
		/// Local registration by CLSID, where clisdMFT points to the class id.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFTRegisterLocalByCLSID(global::System.Guid* clisdMFT, global::System.Guid* guidCategory, global::Windows.Win32.Foundation.PCWSTR pszName, uint Flags, uint cInputTypes, [Optional] global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO* pInputTypes, uint cOutputTypes, [Optional] global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO* pOutputTypes);

		/// <summary>
		/// Removes a local registration made by CLSID.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFTUnregisterLocalByCLSID(global::System.Guid clsidMFT);

		/// <summary>
		/// Enumerates transforms in a category. The CLSIDs come back as a native Guid array in
		/// *ppclsidMFT, with the count in *pcMFTs. That array is not managed memory, so the caller
		/// copies the count entries and then frees it.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFTEnum(global::System.Guid guidCategory, uint Flags, [Optional] global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO* pInputType, [Optional] global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO* pOutputType, [Optional] global::Windows.Win32.Media.MediaFoundation.IMFAttributes pAttributes, global::System.Guid** ppclsidMFT, uint* pcMFTs);

		/// <summary>
		/// Every output pointer is marked [Optional], so null can be passed for any item not
		/// needed. The name and type arrays that come back are native memory the caller frees, and
		/// *pcInputTypes and *pcOutputTypes give their element counts.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFTGetInfo(global::System.Guid clsidMFT, [Optional] global::Windows.Win32.Foundation.PWSTR* pszName, [Optional] global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO** ppInputTypes, [Optional] uint* pcInputTypes, [Optional] global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO** ppOutputTypes, [Optional] uint* pcOutputTypes, out global::Windows.Win32.Media.MediaFoundation.IMFAttributes ppAttributes);

		/// <summary>
		/// Gets the plug-in control object, which sets preferred or blocked transforms and sources.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFGetPluginControl(out global::Windows.Win32.Media.MediaFoundation.IMFPluginControl ppPluginControl);

		/// <summary>
		/// Returns a transform's merit in *merit; cbVerifier gives the length of the verifier in
		/// bytes.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFGetMFTMerit([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pMFT, uint cbVerifier, byte* verifier, uint* merit);

		/// <summary>
		/// Registers a scheme handler activation object for this process only.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFRegisterLocalSchemeHandler(global::Windows.Win32.Foundation.PCWSTR szScheme, global::Windows.Win32.Media.MediaFoundation.IMFActivate pActivate);

		/// <summary>
		/// Registers a byte-stream handler for this process only, keyed by file extension and MIME
		/// type.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFRegisterLocalByteStreamHandler(global::Windows.Win32.Foundation.PCWSTR szFileExtension, global::Windows.Win32.Foundation.PCWSTR szMimeType, global::Windows.Win32.Media.MediaFoundation.IMFActivate pActivate);

		/// <summary>
		/// Wraps a byte stream in another byte stream object.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateMFByteStreamWrapper(global::Windows.Win32.Media.MediaFoundation.IMFByteStream pStream, out global::Windows.Win32.Media.MediaFoundation.IMFByteStream ppStreamWrapper);

		/// <summary>
		/// Activates a media extension by its activatable class id and returns the interface named
		/// by riid as a raw pointer owned by the caller; pConfiguration is marked [Optional].
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFCreateMediaExtensionActivate(global::Windows.Win32.Foundation.PCWSTR szActivatableClassId, [Optional] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pConfiguration, global::System.Guid* riid, void** ppvObject);

		/// <summary>
		/// The three mux calls each take a collection and combine its items into one: attributes
		/// here, then media types and samples in the next two. All three require build 10.0.15063.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.15063")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateMuxStreamAttributes(global::Windows.Win32.Media.MediaFoundation.IMFCollection pAttributesToMux, out global::Windows.Win32.Media.MediaFoundation.IMFAttributes ppMuxAttribs);

		/// <summary>
		/// Combines the media types in the collection into one.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.15063")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateMuxStreamMediaType(global::Windows.Win32.Media.MediaFoundation.IMFCollection pMediaTypesToMux, out global::Windows.Win32.Media.MediaFoundation.IMFMediaType ppMuxMediaType);

		/// <summary>
		/// Combines the samples in the collection into one sample.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.15063")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateMuxStreamSample(global::Windows.Win32.Media.MediaFoundation.IMFCollection pSamplesToMux, out global::Windows.Win32.Media.MediaFoundation.IMFSample ppMuxSample);

		/// <summary>
		/// Validates cbSize against the size expected for FormatType; pBlock is marked [Optional].
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFValidateMediaTypeSize(global::System.Guid FormatType, [Optional] byte* pBlock, uint cbSize);

		/// <summary>
		/// Creates an empty media type; its major type and subtype are set before use.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateMediaType(out global::Windows.Win32.Media.MediaFoundation.IMFMediaType ppMFType);

		/// <summary>
		/// Builds an MFVIDEOFORMAT from a media type in a native buffer at *ppMFVF, writing its
		/// byte size to *pcbSize when that pointer is given. The caller frees the buffer.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFCreateMFVideoFormatFromMFMediaType(global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMFType, global::Windows.Win32.Media.MediaFoundation.MFVIDEOFORMAT** ppMFVF, [Optional] uint* pcbSize);

		/// <summary>
		/// Works like the video call above but produces a WAVEFORMATEX; Flags controls how the
		/// structure is built.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFCreateWaveFormatExFromMFMediaType(global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMFType, global::Windows.Win32.Media.Audio.WAVEFORMATEX** ppWF, [Optional] uint* pcbSize, uint Flags);

		/// <summary>
		/// Fills pMFType from a VIDEOINFOHEADER. cbBufSize is the byte size of the structure at
		/// pVIH, and pSubtype is optional.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFInitMediaTypeFromVideoInfoHeader(global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMFType, global::Windows.Win32.Media.MediaFoundation.VIDEOINFOHEADER* pVIH, uint cbBufSize, [Optional] global::System.Guid* pSubtype);

		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFInitMediaTypeFromVideoInfoHeader2(global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMFType, global::Windows.Win32.Media.MediaFoundation.VIDEOINFOHEADER2* pVIH2, uint cbBufSize, [Optional] global::System.Guid* pSubtype);

		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFInitMediaTypeFromMPEG1VideoInfo(global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMFType, global::Windows.Win32.Media.MediaFoundation.MPEG1VIDEOINFO* pMP1VI, uint cbBufSize, [Optional] global::System.Guid* pSubtype);

		/// <summary>
		/// The four MFInitMediaTypeFrom* calls ending here share one pattern: a pointer to a legacy
		/// format structure plus its byte size, used to fill an existing media type.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFInitMediaTypeFromMPEG2VideoInfo(global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMFType, global::Windows.Win32.Media.MediaFoundation.MPEG2VIDEOINFO* pMP2VI, uint cbBufSize, [Optional] global::System.Guid* pSubtype);

		/// <summary>
		/// Computes the image byte size from a BITMAPINFOHEADER into *pcbImageSize. If pbKnown is
		/// given, it says whether the format was recognized.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFCalculateBitmapImageSize(global::Windows.Win32.Graphics.Gdi.BITMAPINFOHEADER* pBMIH, uint cbBufSize, uint* pcbImageSize, [Optional] global::Windows.Win32.Foundation.BOOL* pbKnown);

		/// <summary>
		/// Computes the frame size for a subtype and its dimensions; for example, a
		/// 4-byte-per-pixel subtype at 1920×1080 gives 1920 × 4 × 1080 = 8,294,400 bytes.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFCalculateImageSize(global::System.Guid* guidSubtype, uint unWidth, uint unHeight, uint* pcbImageSize);

		/// <summary>
		/// Converts a frame-rate fraction to an average frame duration in 100-ns units: 30/1 gives
		/// 10,000,000 / 30, about 333,333, and 30000/1001 gives about 333,667.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFFrameRateToAverageTimePerFrame(uint unNumerator, uint unDenominator, ulong* punAverageTimePerFrame);

		/// <summary>
		/// The inverse conversion, from an average frame duration to a numerator and denominator;
		/// for example, 400,000 (40 ms) corresponds to 25 frames per second.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFAverageTimePerFrameToFrameRate(ulong unAverageTimePerFrame, uint* punNumerator, uint* punDenominator);

		/// <summary>
		/// Fills an audio media type from a WAVEFORMATEX of cbBufSize bytes. Extended formats are
		/// larger than the base structure, so the full size is passed.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFInitMediaTypeFromWaveFormatEx(global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMFType, global::Windows.Win32.Media.Audio.WAVEFORMATEX* pWaveFormat, uint cbBufSize);

		/// <summary>
		/// Fills a media type from an MFVIDEOFORMAT, the reverse of
		/// MFCreateMFVideoFormatFromMFMediaType.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFInitMediaTypeFromMFVideoFormat(global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMFType, global::Windows.Win32.Media.MediaFoundation.MFVIDEOFORMAT* pMFVF, uint cbBufSize);

		/// <summary>
		/// The AM_MEDIA_TYPE is passed with in, as a read-only reference that is not copied back.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFInitMediaTypeFromAMMediaType(global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMFType, in global::Windows.Win32.Media.MediaFoundation.AM_MEDIA_TYPE pAMType);

		/// <summary>
		/// ref lets the native side write into the caller's AM_MEDIA_TYPE, and guidFormatBlockType
		/// selects which format block layout is produced.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFInitAMMediaTypeFromMFMediaType(global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMFType, global::System.Guid guidFormatBlockType, ref global::Windows.Win32.Media.MediaFoundation.AM_MEDIA_TYPE pAMType);

		/// <summary>
		/// The allocating variant: it returns a new AM_MEDIA_TYPE through the double pointer
		/// instead of filling one the caller owns.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFCreateAMMediaTypeFromMFMediaType(global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMFType, global::System.Guid guidFormatBlockType, global::Windows.Win32.Media.MediaFoundation.AM_MEDIA_TYPE** ppAMType);

		/// <summary>
		/// Returns a BOOL directly, with no HRESULT, saying whether the full type matches the
		/// partial type.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.BOOL MFCompareFullToPartialMediaType(global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMFTypeFull, global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMFTypePartial);

		/// <summary>
		/// Wraps pOrig inside a new type with the given major type and subtype; MFUnwrapMediaType
		/// recovers the original.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFWrapMediaType(global::Windows.Win32.Media.MediaFoundation.IMFMediaType pOrig, global::System.Guid* MajorType, global::System.Guid* SubType, out global::Windows.Win32.Media.MediaFoundation.IMFMediaType ppWrap);

		/// <summary>
		/// The reverse of MFWrapMediaType.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFUnwrapMediaType(global::Windows.Win32.Media.MediaFoundation.IMFMediaType pWrap, out global::Windows.Win32.Media.MediaFoundation.IMFMediaType ppOrig);

		/// <summary>
		/// Computes the stride in bytes for a format code and a width. The int output allows
		/// negative strides, which describe bottom-up images.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFGetStrideForBitmapInfoHeader(uint format, uint dwWidth, int* pStride);

		/// <summary>
		/// Creates a video media type from an MFVIDEOFORMAT.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFCreateVideoMediaType(global::Windows.Win32.Media.MediaFoundation.MFVIDEOFORMAT* pVideoFormat, out global::Windows.Win32.Media.MediaFoundation.IMFVideoMediaType ppIVideoMediaType);

		/// <summary>
		/// Creates a video media type from a subtype GUID alone.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFCreateVideoMediaTypeFromSubtype(global::System.Guid* pAMSubtype, out global::Windows.Win32.Media.MediaFoundation.IMFVideoMediaType ppIVideoMediaType);

		/// <summary>
		/// Builds a video media type from a bitmap header plus aspect ratio, interlace mode, flags,
		/// frame rate and maximum bit rate. The frame-rate parts are ulong here but uint in the Ex
		/// form.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFCreateVideoMediaTypeFromBitMapInfoHeader(global::Windows.Win32.Graphics.Gdi.BITMAPINFOHEADER* pbmihBitMapInfoHeader, uint dwPixelAspectRatioX, uint dwPixelAspectRatioY, global::Windows.Win32.Media.MediaFoundation.MFVideoInterlaceMode InterlaceMode, ulong VideoFlags, ulong qwFramesPerSecondNumerator, ulong qwFramesPerSecondDenominator, uint dwMaxBitRate, out global::Windows.Win32.Media.MediaFoundation.IMFVideoMediaType ppIVideoMediaType);

		/// <summary>
		/// The Ex form also takes cbBitMapInfoHeader, the byte size of the header, so a header
		/// followed by extra data can be passed.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFCreateVideoMediaTypeFromBitMapInfoHeaderEx(global::Windows.Win32.Graphics.Gdi.BITMAPINFOHEADER* pbmihBitMapInfoHeader, uint cbBitMapInfoHeader, uint dwPixelAspectRatioX, uint dwPixelAspectRatioY, global::Windows.Win32.Media.MediaFoundation.MFVideoInterlaceMode InterlaceMode, ulong VideoFlags, uint dwFramesPerSecondNumerator, uint dwFramesPerSecondDenominator, uint dwMaxBitRate, out global::Windows.Win32.Media.MediaFoundation.IMFVideoMediaType ppIVideoMediaType);

		/// <summary>
		/// Creates a media type from the block pvRepresentation points to, read according to
		/// guidRepresentation.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFCreateMediaTypeFromRepresentation(global::System.Guid guidRepresentation, void* pvRepresentation, out global::Windows.Win32.Media.MediaFoundation.IMFMediaType ppIMediaType);

		/// <summary>
		/// Creates an audio media type from a WAVEFORMATEX.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFCreateAudioMediaType(global::Windows.Win32.Media.Audio.WAVEFORMATEX* pAudioFormat, out global::Windows.Win32.Media.MediaFoundation.IMFAudioMediaType ppIAudioMediaType);

		/// <summary>
		/// Returns the uncompressed format code of a video format directly as a uint, with no
		/// HRESULT.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe uint MFGetUncompressedVideoFormat(global::Windows.Win32.Media.MediaFoundation.MFVIDEOFORMAT* pVideoFormat);

		/// <summary>
		/// Initializes an MFVIDEOFORMAT for the standard format that type names.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFInitVideoFormat(global::Windows.Win32.Media.MediaFoundation.MFVIDEOFORMAT* pVideoFormat, global::Windows.Win32.Media.MediaFoundation.MFStandardVideoFormat type);

		/// <summary>
		/// Initializes an RGB MFVIDEOFORMAT from a width, a height and a Direct3D format code.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFInitVideoFormat_RGB(global::Windows.Win32.Media.MediaFoundation.MFVIDEOFORMAT* pVideoFormat, uint dwWidth, uint dwHeight, uint D3Dfmt);

		/// <summary>
		/// Packs the color information of pFromFormat into one uint written to *pdwToDXVA.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFConvertColorInfoToDXVA(uint* pdwToDXVA, global::Windows.Win32.Media.MediaFoundation.MFVIDEOFORMAT* pFromFormat);

		/// <summary>
		/// Unpacks such a uint back into the color fields of pToFormat.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFConvertColorInfoFromDXVA(global::Windows.Win32.Media.MediaFoundation.MFVIDEOFORMAT* pToFormat, uint dwFromDXVA);

		/// <summary>
		/// Copies dwLines rows of dwWidthInBytes each between buffers whose strides may differ. For
		/// a 1920-pixel, 4-byte row (7680 bytes) with a source stride of 7680 and a destination
		/// stride of 8192, each row copies 7680 bytes and skips 512 padding bytes in the
		/// destination. Strides are int, so a negative stride walks rows upward.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFCopyImage(byte* pDest, int lDestStride, byte* pSrc, int lSrcStride, uint dwWidthInBytes, uint dwLines);

		/// <summary>
		/// Converts dwCount half-precision values to float; 256 values read 512 source bytes and
		/// write 1024 destination bytes.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFConvertFromFP16Array(float* pDest, ushort* pSrc, uint dwCount);

		/// <summary>
		/// The reverse conversion, from float to half precision; the destination needs 2 × dwCount
		/// bytes.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFConvertToFP16Array(ushort* pDest, float* pSrc, uint dwCount);

		/// <summary>
		/// Creates a 2-D buffer sized from a width, a height and a FOURCC code; fBottomUp sets the
		/// row order.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreate2DMediaBuffer(uint dwWidth, uint dwHeight, uint dwFourCC, global::Windows.Win32.Foundation.BOOL fBottomUp, out global::Windows.Win32.Media.MediaFoundation.IMFMediaBuffer ppBuffer);

		/// <summary>
		/// Creates a buffer sized for the media type and llDuration, given in 100-ns units. The
		/// buffer is at least dwMinLength bytes and aligned according to dwMinAlignment.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateMediaBufferFromMediaType(global::Windows.Win32.Media.MediaFoundation.IMFMediaType pMediaType, long llDuration, uint dwMinLength, uint dwMinAlignment, out global::Windows.Win32.Media.MediaFoundation.IMFMediaBuffer ppBuffer);

		/// <summary>
		/// Creates an empty collection, the container type taken by the aggregate source and mux
		/// calls.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateCollection(out global::Windows.Win32.Media.MediaFoundation.IMFCollection ppIMFCollection);

		/// <summary>
		/// Allocates nSize bytes from the platform heap. pszFile and line are bookkeeping
		/// arguments, and eat tags the allocation type. Memory from this call is returned through
		/// MFHeapFree.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe void* MFHeapAlloc(nuint nSize, uint dwFlags, [Optional] global::Windows.Win32.Foundation.PSTR pszFile, int line, global::Windows.Win32.Media.MediaFoundation.EAllocationType eat);

		/// <summary>
		/// Frees a block allocated by MFHeapAlloc.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		public static extern unsafe void MFHeapFree(void* pv);

		/// <summary>
		/// Returns a long directly, so there is no HRESULT to check.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
		public static extern long MFllMulDiv(long a, long b, long c, long d);

		/// <summary>
		/// Looks up the CLSID for a protection system id and writes it to *pclsid.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFGetContentProtectionSystemCLSID(global::System.Guid* guidProtectionSystemID, global::System.Guid* pclsid);

		/// <summary>
		/// Tries to merge pSampleToAdd into pSample, up to dwMaxMergedDurationInMS milliseconds in
		/// total. *pMerged reports the outcome, so when it is false the second sample still needs
		/// separate handling.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.19041")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFCombineSamples(global::Windows.Win32.Media.MediaFoundation.IMFSample pSample, global::Windows.Win32.Media.MediaFoundation.IMFSample pSampleToAdd, uint dwMaxMergedDurationInMS, global::Windows.Win32.Foundation.BOOL* pMerged);

		/// <summary>
		/// [Out] with LPArray and SizeParamIndex = 2 sizes the output array from
		/// dwOutputSampleMaxCount and copies the elements back after the call.
		/// *pdwOutputSampleCount says how many are valid; with a maximum of 8 and a count of 3,
		/// only the first three entries are meaningful.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.19041")]
		public static extern unsafe global::Windows.Win32.Foundation.HRESULT MFSplitSample(global::Windows.Win32.Media.MediaFoundation.IMFSample pSample, [global::System.Runtime.InteropServices.Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 2)] global::Windows.Win32.Media.MediaFoundation.IMFSample[] pOutputSamples, uint dwOutputSampleMaxCount, uint* pdwOutputSampleCount);

		/// <summary>
		/// Creates a source reader over an existing media source; pAttributes is marked [Optional]
		/// and configures the reader.
		/// </summary>
		[DllImport("MFREADWRITE", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
		public static extern global::Windows.Win32.Foundation.HRESULT MFCreateSourceReaderFromMediaSource(global::Windows.Win32.Media.MediaFoundation.IMFMediaSource pMediaSource, [Optional] global::Windows.Win32.Media.MediaFoundation.IMFAttributes pAttributes, out global::Windows.Win32.Media.MediaFoundation.IMFSourceReader ppSourceReader);

		/// <summary>
		/// Frees a BSTR; the string must not be read after this call. [Optional] allows a default
		/// BSTR value to be passed.
		/// </summary>
		[DllImport("OLEAUT32", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		public static extern void SysFreeString([Optional] global::Windows.Win32.Foundation.BSTR bstrString);

		/// <summary>
		/// Sets the process DPI awareness. It returns false on failure, for example when awareness
		/// was already set, and the cause is in the saved last error. It requires build 10.0.15063.
		/// </summary>
		[DllImport("USER32", ExactSpelling = true, SetLastError = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.15063")]
		public static extern global::Windows.Win32.Foundation.BOOL SetProcessDpiAwarenessContext(global::Windows.Win32.UI.HiDpi.DPI_AWARENESS_CONTEXT value);

		/// <summary>
		/// Closes an output device handle. The wave functions here return a uint where 0 means
		/// success. Calling waveOutReset first returns the buffers that are still queued.
		/// </summary>
		[DllImport("WINMM", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
		public static extern uint waveOutClose(global::Windows.Win32.Media.Audio.HWAVEOUT hwo);

		/// <summary>
		/// Opens an output device for the format at pwfx; uDeviceID ranges from 0 to
		/// waveOutGetNumDevs() - 1. dwCallback and dwInstance are pointer-sized (nuint), and how
		/// they are used depends on the callback type in fdwOpen; phwo is marked [Optional].
		/// </summary>
		[DllImport("WINMM", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
		public static extern unsafe uint waveOutOpen([Optional] global::Windows.Win32.Media.Audio.HWAVEOUT* phwo, uint uDeviceID, global::Windows.Win32.Media.Audio.WAVEFORMATEX* pwfx, [Optional] nuint dwCallback, [Optional] nuint dwInstance, global::Windows.Win32.Media.Audio.MIDI_WAVE_OPEN_TYPE fdwOpen);

		/// <summary>
		/// Stops playback and hands back every queued buffer marked as done.
		/// </summary>
		[DllImport("WINMM", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
		public static extern uint waveOutReset(global::Windows.Win32.Media.Audio.HWAVEOUT hwo);

		/// <summary>
		/// Resumes paused output.
		/// </summary>
		[DllImport("WINMM", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
		public static extern uint waveOutRestart(global::Windows.Win32.Media.Audio.HWAVEOUT hwo);

		/// <summary>
		/// Prepares a WAVEHDR before it is written; cbwh is sizeof(WAVEHDR). The header and its
		/// data must stay at a fixed address until the device is done with them, so managed memory
		/// has to be pinned or native memory used instead.
		/// </summary>
		[DllImport("WINMM", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
		public static extern unsafe uint waveOutPrepareHeader(global::Windows.Win32.Media.Audio.HWAVEOUT hwo, global::Windows.Win32.Media.Audio.WAVEHDR* pwh, uint cbwh);

		/// <summary>
		/// Queues a prepared header for playback; the call returns at once and the buffer plays
		/// later.
		/// </summary>
		[DllImport("WINMM", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
		public static extern unsafe uint waveOutWrite(global::Windows.Win32.Media.Audio.HWAVEOUT hwo, global::Windows.Win32.Media.Audio.WAVEHDR* pwh, uint cbwh);

		/// <summary>
		/// Returns the number of output devices directly; 0 means no device index is valid.
		/// </summary>
		[DllImport("WINMM", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
		public static extern uint waveOutGetNumDevs();

		/// <summary>
		/// uDeviceID is nuint here, not uint as in waveOutOpen, and cbwoc is sizeof(WAVEOUTCAPSW).
		/// Without a SupportedOSPlatform attribute, no platform warning is raised.
		/// </summary>
		[DllImport("WINMM", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		public static extern unsafe uint waveOutGetDevCapsW(nuint uDeviceID, global::Windows.Win32.Media.Audio.WAVEOUTCAPSW* pwoc, uint cbwoc);

		/// <summary>
		/// Writes the playback position into an MMTIME; cbmmt is its size, and the caller sets the
		/// wanted time format in the struct first.
		/// </summary>
		[DllImport("WINMM", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
		public static extern unsafe uint waveOutGetPosition(global::Windows.Win32.Media.Audio.HWAVEOUT hwo, global::Windows.Win32.Media.MMTIME* pmmt, uint cbmmt);

		/// <summary>
		/// Closes an input device; calling waveInReset first returns the buffers that were added.
		/// </summary>
		[DllImport("WINMM", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
		public static extern uint waveInClose(global::Windows.Win32.Media.Audio.HWAVEIN hwi);

		/// <summary>
		/// Adds a prepared buffer for recording; the device fills it and marks it as done.
		/// </summary>
		[DllImport("WINMM", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
		public static extern unsafe uint waveInAddBuffer(global::Windows.Win32.Media.Audio.HWAVEIN hwi, global::Windows.Win32.Media.Audio.WAVEHDR* pwh, uint cbwh);

		/// <summary>
		/// The input counterpart of waveOutOpen, with the same device index range, callback
		/// arguments and [Optional] handle.
		/// </summary>
		[DllImport("WINMM", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
		public static extern unsafe uint waveInOpen([Optional] global::Windows.Win32.Media.Audio.HWAVEIN* phwi, uint uDeviceID, global::Windows.Win32.Media.Audio.WAVEFORMATEX* pwfx, [Optional] nuint dwCallback, [Optional] nuint dwInstance, global::Windows.Win32.Media.Audio.MIDI_WAVE_OPEN_TYPE fdwOpen);

		/// <summary>
		/// Stops recording and hands back all pending buffers.
		/// </summary>
		[DllImport("WINMM", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
		public static extern uint waveInReset(global::Windows.Win32.Media.Audio.HWAVEIN hwi);

		/// <summary>
		/// Starts recording into the added buffers; the order is open, prepare, add, then start.
		/// </summary>
		[DllImport("WINMM", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
		public static extern uint waveInStart(global::Windows.Win32.Media.Audio.HWAVEIN hwi);

		/// <summary>
		/// Stops recording without closing the device.
		/// </summary>
		[DllImport("WINMM", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
		public static extern uint waveInStop(global::Windows.Win32.Media.Audio.HWAVEIN hwi);

		/// <summary>
		/// Prepares a header for input, under the same pinning rule as for output.
		/// </summary>
		[DllImport("WINMM", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
		public static extern unsafe uint waveInPrepareHeader(global::Windows.Win32.Media.Audio.HWAVEIN hwi, global::Windows.Win32.Media.Audio.WAVEHDR* pwh, uint cbwh);

		/// <summary>
		/// Undoes waveInPrepareHeader. It is called only after the device has returned the buffer,
		/// and before that memory is freed or unpinned.
		/// </summary>
		[DllImport("WINMM", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
		public static extern unsafe uint waveInUnprepareHeader(global::Windows.Win32.Media.Audio.HWAVEIN hwi, global::Windows.Win32.Media.Audio.WAVEHDR* pwh, uint cbwh);

		/// <summary>
		/// Returns the number of input devices; valid indices run from 0 to count - 1.
		/// </summary>
		[DllImport("WINMM", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
		public static extern uint waveInGetNumDevs();

		/// <summary>
		/// Takes an nuint device id, like waveOutGetDevCapsW; cbwic is sizeof(WAVEINCAPSW).
		/// </summary>
		[DllImport("WINMM", ExactSpelling = true)]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		public static extern unsafe uint waveInGetDevCapsW(nuint uDeviceID, global::Windows.Win32.Media.Audio.WAVEINCAPSW* pwic, uint cbwic);

		/// <summary>
		/// EntryPoint binds this C# name to the native export MFTEnumEx, and MarshalAs U4 passes
		/// the flag enum as a 32-bit unsigned value. Activation objects come back as a raw pointer
		/// array with the count in *pnumMFTActivate; the caller releases each object and frees the
		/// array. The method is internal, so only code in this assembly can call it.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true, EntryPoint = "MFTEnumEx")]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		internal static extern unsafe global::Windows.Win32.Foundation.HRESULT _win32MFTEnumEx(global::System.Guid guidCategory, [MarshalAs(UnmanagedType.U4)] global::Windows.Win32.Media.MediaFoundation.MFT_ENUM_FLAG Flags, [Optional] global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO* pInputType, [Optional] global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO* pOutputType, out global::Windows.Win32.Media.MediaFoundation.IMFActivate_unmanaged** pppMFTActivate, uint* pnumMFTActivate);

		/// <summary>
		/// Works the same way as the import above, with an extra [Optional] attributes filter, and
		/// is bound to the export MFTEnum2.
		/// </summary>
		[DllImport("MFPLAT", ExactSpelling = true, EntryPoint = "MFTEnum2")]
		[DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
		internal static extern unsafe global::Windows.Win32.Foundation.HRESULT _win32MFTEnum2(global::System.Guid guidCategory, [MarshalAs(UnmanagedType.U4)] global::Windows.Win32.Media.MediaFoundation.MFT_ENUM_FLAG Flags, [Optional] global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO* pInputType, [Optional] global::Windows.Win32.Media.MediaFoundation.MFT_REGISTER_TYPE_INFO* pOutputType, [Optional] global::Windows.Win32.Media.MediaFoundation.IMFAttributes pAttributes, out global::Windows.Win32.Media.MediaFoundation.IMFActivate_unmanaged** pppMFTActivate, uint* pnumMFTActivate);
	}
}
