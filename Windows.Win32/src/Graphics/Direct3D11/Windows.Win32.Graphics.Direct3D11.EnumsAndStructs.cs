// Written by hand in the shape of the CsWin32 0.3.275 output beside it (types missing from the checked-in output).
#pragma warning disable IDE0055 // fix formatting
#pragma warning disable SYSLIB1054

namespace Windows.Win32.Graphics.Direct3D11;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public enum D3D11_MAP : int
{
    D3D11_MAP_READ = 1,
    D3D11_MAP_WRITE = 2,
    /// <summary>
    /// READ_WRITE is numerically READ | WRITE (1 | 2 = 3), but this enum has no Flags attribute, so
    /// a map call takes exactly one member as its mode rather than a combination of members.
    /// </summary>
    D3D11_MAP_READ_WRITE = 3,
    /// <summary>
    /// WRITE_DISCARD hands back memory whose previous contents are undefined, so the caller must
    /// rewrite everything it relies on. NO_OVERWRITE keeps the contents, and the caller must not
    /// touch ranges the GPU may still be reading.
    /// </summary>
    D3D11_MAP_WRITE_DISCARD = 4,
    D3D11_MAP_WRITE_NO_OVERWRITE = 5,
}

/// <summary>
/// Members are single bits and are combined with bitwise OR. For example, a buffer bound as both
/// vertex buffer and shader resource uses 0x01 | 0x08 = 0x09. The int underlying type keeps the
/// native 4-byte width.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
[global::System.Flags]
public enum D3D11_BIND_FLAG : int
{
    D3D11_BIND_VERTEX_BUFFER = 0x00000001,
    D3D11_BIND_INDEX_BUFFER = 0x00000002,
    D3D11_BIND_CONSTANT_BUFFER = 0x00000004,
    D3D11_BIND_SHADER_RESOURCE = 0x00000008,
    D3D11_BIND_STREAM_OUTPUT = 0x00000010,
    D3D11_BIND_RENDER_TARGET = 0x00000020,
    D3D11_BIND_DEPTH_STENCIL = 0x00000040,
    D3D11_BIND_UNORDERED_ACCESS = 0x00000080,
    D3D11_BIND_DECODER = 0x00000200,
    D3D11_BIND_VIDEO_ENCODER = 0x00000400,
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
[global::System.Flags]
public enum D3D11_CPU_ACCESS_FLAG : int
{
    /// <summary>
    /// CPU access bits sit above bit 15, so they never overlap the bind flags numerically. Read
    /// plus write is 0x10000 | 0x20000 = 0x30000.
    /// </summary>
    D3D11_CPU_ACCESS_WRITE = 0x00010000,
    D3D11_CPU_ACCESS_READ = 0x00020000,
}

/// <summary>
/// Each member is one bit, so members are OR'd together. For example, a cube texture that also
/// generates mips uses TEXTURECUBE | GENERATE_MIPS = 0x4 | 0x1 = 0x5.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
[global::System.Flags]
public enum D3D11_RESOURCE_MISC_FLAG : int
{
    D3D11_RESOURCE_MISC_GENERATE_MIPS = 0x00000001,
    D3D11_RESOURCE_MISC_SHARED = 0x00000002,
    D3D11_RESOURCE_MISC_TEXTURECUBE = 0x00000004,
    D3D11_RESOURCE_MISC_DRAWINDIRECT_ARGS = 0x00000010,
    D3D11_RESOURCE_MISC_BUFFER_ALLOW_RAW_VIEWS = 0x00000020,
    D3D11_RESOURCE_MISC_BUFFER_STRUCTURED = 0x00000040,
    D3D11_RESOURCE_MISC_RESOURCE_CLAMP = 0x00000080,
    D3D11_RESOURCE_MISC_SHARED_KEYEDMUTEX = 0x00000100,
    D3D11_RESOURCE_MISC_GDI_COMPATIBLE = 0x00000200,
    D3D11_RESOURCE_MISC_SHARED_NTHANDLE = 0x00000800,
    D3D11_RESOURCE_MISC_RESTRICTED_CONTENT = 0x00001000,
    D3D11_RESOURCE_MISC_RESTRICT_SHARED_RESOURCE = 0x00002000,
    D3D11_RESOURCE_MISC_RESTRICT_SHARED_RESOURCE_DRIVER = 0x00004000,
    D3D11_RESOURCE_MISC_GUARDED = 0x00008000,
    D3D11_RESOURCE_MISC_TILE_POOL = 0x00020000,
    D3D11_RESOURCE_MISC_TILED = 0x00040000,
    D3D11_RESOURCE_MISC_HW_PROTECTED = 0x00080000,
    D3D11_RESOURCE_MISC_SHARED_DISPLAYABLE = 0x00100000,
    D3D11_RESOURCE_MISC_SHARED_EXCLUSIVE_WRITER = 0x00200000,
}

/// <summary>
/// These are OR'd into the creation flags. For example, BGRA_SUPPORT | DEBUG gives 0x20 | 0x02 =
/// 0x22. A value of zero means no optional behaviour is requested.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
[global::System.Flags]
public enum D3D11_CREATE_DEVICE_FLAG : int
{
    D3D11_CREATE_DEVICE_SINGLETHREADED = 0x00000001,
    D3D11_CREATE_DEVICE_DEBUG = 0x00000002,
    D3D11_CREATE_DEVICE_SWITCH_TO_REF = 0x00000004,
    D3D11_CREATE_DEVICE_PREVENT_INTERNAL_THREADING_OPTIMIZATIONS = 0x00000008,
    D3D11_CREATE_DEVICE_BGRA_SUPPORT = 0x00000020,
    D3D11_CREATE_DEVICE_DEBUGGABLE = 0x00000040,
    D3D11_CREATE_DEVICE_PREVENT_ALTERING_LAYER_SETTINGS_FROM_REGISTRY = 0x00000080,
    D3D11_CREATE_DEVICE_DISABLE_GPU_TIMEOUT = 0x00000100,
    D3D11_CREATE_DEVICE_VIDEO_SUPPORT = 0x00000800,
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public enum D3D11_RESOURCE_DIMENSION : int
{
    /// <summary>
    /// Zero is UNKNOWN, so a zero-initialized field of this type reads as an unknown dimension
    /// rather than as a buffer.
    /// </summary>
    D3D11_RESOURCE_DIMENSION_UNKNOWN = 0,
    D3D11_RESOURCE_DIMENSION_BUFFER = 1,
    D3D11_RESOURCE_DIMENSION_TEXTURE1D = 2,
    D3D11_RESOURCE_DIMENSION_TEXTURE2D = 3,
    D3D11_RESOURCE_DIMENSION_TEXTURE3D = 4,
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public enum D3D11_QUERY : int
{
    /// <summary>
    /// The values run contiguously from 0 to 15. Each member selects which kind of query a
    /// D3D11_QUERY_DESC or D3D11_QUERY_DESC1 creates.
    /// </summary>
    D3D11_QUERY_EVENT = 0,
    D3D11_QUERY_OCCLUSION = 1,
    D3D11_QUERY_TIMESTAMP = 2,
    D3D11_QUERY_TIMESTAMP_DISJOINT = 3,
    D3D11_QUERY_PIPELINE_STATISTICS = 4,
    D3D11_QUERY_OCCLUSION_PREDICATE = 5,
    D3D11_QUERY_SO_STATISTICS = 6,
    D3D11_QUERY_SO_OVERFLOW_PREDICATE = 7,
    /// <summary>
    /// Each stream has a statistics value followed by an overflow predicate. For stream n,
    /// statistics is 8 + 2n and the predicate is 9 + 2n. For example, stream 2 gives 12 and 13.
    /// </summary>
    D3D11_QUERY_SO_STATISTICS_STREAM0 = 8,
    D3D11_QUERY_SO_OVERFLOW_PREDICATE_STREAM0 = 9,
    D3D11_QUERY_SO_STATISTICS_STREAM1 = 10,
    D3D11_QUERY_SO_OVERFLOW_PREDICATE_STREAM1 = 11,
    D3D11_QUERY_SO_STATISTICS_STREAM2 = 12,
    D3D11_QUERY_SO_OVERFLOW_PREDICATE_STREAM2 = 13,
    D3D11_QUERY_SO_STATISTICS_STREAM3 = 14,
    D3D11_QUERY_SO_OVERFLOW_PREDICATE_STREAM3 = 15,
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public enum D3D11_CONTEXT_TYPE : int
{
    /// <summary>
    /// ALL is zero, so a zero-initialized D3D11_QUERY_DESC1 has this context type.
    /// </summary>
    D3D11_CONTEXT_TYPE_ALL = 0,
    D3D11_CONTEXT_TYPE_3D = 1,
    D3D11_CONTEXT_TYPE_COMPUTE = 2,
    D3D11_CONTEXT_TYPE_COPY = 3,
    D3D11_CONTEXT_TYPE_VIDEO = 4,
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public enum D3D11_DEVICE_CONTEXT_TYPE : int
{
    /// <summary>
    /// Immediate is zero, so a zero value of this enum means the immediate context.
    /// </summary>
    D3D11_DEVICE_CONTEXT_IMMEDIATE = 0,
    D3D11_DEVICE_CONTEXT_DEFERRED = 1,
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public enum D3D11_COUNTER : int
{
    /// <summary>
    /// 1073741824 is 0x40000000, bit 30 alone, which keeps this value far from the small contiguous
    /// numbers used elsewhere. D3D11_COUNTER_INFO.LastDeviceDependentCounter reports a value of
    /// this type.
    /// </summary>
    D3D11_COUNTER_DEVICE_DEPENDENT_0 = 1073741824,
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public enum D3D11_COUNTER_TYPE : int
{
    /// <summary>
    /// These values name the data type a counter reports, so the caller knows how many bytes to
    /// read: 4 for FLOAT32 and UINT32, 2 for UINT16, 8 for UINT64.
    /// </summary>
    D3D11_COUNTER_TYPE_FLOAT32 = 0,
    D3D11_COUNTER_TYPE_UINT16 = 1,
    D3D11_COUNTER_TYPE_UINT32 = 2,
    D3D11_COUNTER_TYPE_UINT64 = 3,
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public enum D3D11_FEATURE : int
{
    /// <summary>
    /// Each value selects which feature query runs, and each query expects a different output
    /// structure. Passing a value with a buffer of the wrong size makes the call fail instead of
    /// filling the data.
    /// </summary>
    D3D11_FEATURE_THREADING = 0,
    D3D11_FEATURE_DOUBLES = 1,
    D3D11_FEATURE_FORMAT_SUPPORT = 2,
    D3D11_FEATURE_FORMAT_SUPPORT2 = 3,
    D3D11_FEATURE_D3D10_X_HARDWARE_OPTIONS = 4,
    D3D11_FEATURE_D3D11_OPTIONS = 5,
    D3D11_FEATURE_ARCHITECTURE_INFO = 6,
    D3D11_FEATURE_D3D9_OPTIONS = 7,
    D3D11_FEATURE_SHADER_MIN_PRECISION_SUPPORT = 8,
    D3D11_FEATURE_D3D9_SHADOW_SUPPORT = 9,
    D3D11_FEATURE_D3D11_OPTIONS1 = 10,
    D3D11_FEATURE_D3D9_SIMPLE_INSTANCING_SUPPORT = 11,
    D3D11_FEATURE_MARKER_SUPPORT = 12,
    D3D11_FEATURE_D3D9_OPTIONS1 = 13,
    D3D11_FEATURE_D3D11_OPTIONS2 = 14,
    D3D11_FEATURE_D3D11_OPTIONS3 = 15,
    D3D11_FEATURE_GPU_VIRTUAL_ADDRESS_SUPPORT = 16,
    D3D11_FEATURE_D3D11_OPTIONS4 = 17,
    D3D11_FEATURE_SHADER_CACHE = 18,
    D3D11_FEATURE_D3D11_OPTIONS5 = 19,
    D3D11_FEATURE_DISPLAYABLE = 20,
    D3D11_FEATURE_D3D11_OPTIONS6 = 21,
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public enum D3D11_INPUT_CLASSIFICATION : int
{
    /// <summary>
    /// Per-vertex data advances once per vertex and per-instance data once per instance.
    /// D3D11_INPUT_ELEMENT_DESC.InstanceDataStepRate only applies to the per-instance case.
    /// </summary>
    D3D11_INPUT_PER_VERTEX_DATA = 0,
    D3D11_INPUT_PER_INSTANCE_DATA = 1,
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public enum D3D11_FILL_MODE : int
{
    /// <summary>
    /// The numbering starts at 2, so zero is not a member. A zero-initialized rasterizer
    /// description has an undefined FillMode until it is set explicitly.
    /// </summary>
    D3D11_FILL_WIREFRAME = 2,
    D3D11_FILL_SOLID = 3,
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public enum D3D11_CULL_MODE : int
{
    /// <summary>
    /// NONE is 1, not 0. A zero-initialized CullMode is therefore not a defined member.
    /// </summary>
    D3D11_CULL_NONE = 1,
    D3D11_CULL_FRONT = 2,
    D3D11_CULL_BACK = 3,
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public enum D3D11_CONSERVATIVE_RASTERIZATION_MODE : int
{
    D3D11_CONSERVATIVE_RASTERIZATION_MODE_OFF = 0,
    D3D11_CONSERVATIVE_RASTERIZATION_MODE_ON = 1,
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public enum D3D11_BLEND : int
{
    /// <summary>
    /// The numbering starts at 1 and does not run contiguously all the way through.
    /// Zero-initialized blend factors are not defined members and must be set before use.
    /// </summary>
    D3D11_BLEND_ZERO = 1,
    D3D11_BLEND_ONE = 2,
    D3D11_BLEND_SRC_COLOR = 3,
    D3D11_BLEND_INV_SRC_COLOR = 4,
    D3D11_BLEND_SRC_ALPHA = 5,
    D3D11_BLEND_INV_SRC_ALPHA = 6,
    D3D11_BLEND_DEST_ALPHA = 7,
    D3D11_BLEND_INV_DEST_ALPHA = 8,
    D3D11_BLEND_DEST_COLOR = 9,
    D3D11_BLEND_INV_DEST_COLOR = 10,
    D3D11_BLEND_SRC_ALPHA_SAT = 11,
    D3D11_BLEND_BLEND_FACTOR = 14,
    D3D11_BLEND_INV_BLEND_FACTOR = 15,
    D3D11_BLEND_SRC1_COLOR = 16,
    D3D11_BLEND_INV_SRC1_COLOR = 17,
    D3D11_BLEND_SRC1_ALPHA = 18,
    D3D11_BLEND_INV_SRC1_ALPHA = 19,
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public enum D3D11_BLEND_OP : int
{
    /// <summary>
    /// ADD is 1, so a zero BlendOp in a zero-initialized description is not a defined operation.
    /// </summary>
    D3D11_BLEND_OP_ADD = 1,
    D3D11_BLEND_OP_SUBTRACT = 2,
    D3D11_BLEND_OP_REV_SUBTRACT = 3,
    D3D11_BLEND_OP_MIN = 4,
    D3D11_BLEND_OP_MAX = 5,
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public enum D3D11_LOGIC_OP : int
{
    /// <summary>
    /// Unlike most enums in this namespace, zero (CLEAR) is a defined member here. The 16 values 0
    /// to 15 are only used when LogicOpEnable is set in D3D11_RENDER_TARGET_BLEND_DESC1.
    /// </summary>
    D3D11_LOGIC_OP_CLEAR = 0,
    D3D11_LOGIC_OP_SET = 1,
    D3D11_LOGIC_OP_COPY = 2,
    D3D11_LOGIC_OP_COPY_INVERTED = 3,
    D3D11_LOGIC_OP_NOOP = 4,
    D3D11_LOGIC_OP_INVERT = 5,
    D3D11_LOGIC_OP_AND = 6,
    D3D11_LOGIC_OP_NAND = 7,
    D3D11_LOGIC_OP_OR = 8,
    D3D11_LOGIC_OP_NOR = 9,
    D3D11_LOGIC_OP_XOR = 10,
    D3D11_LOGIC_OP_EQUIV = 11,
    D3D11_LOGIC_OP_AND_REVERSE = 12,
    D3D11_LOGIC_OP_AND_INVERTED = 13,
    D3D11_LOGIC_OP_OR_REVERSE = 14,
    D3D11_LOGIC_OP_OR_INVERTED = 15,
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public enum D3D11_COMPARISON_FUNC : int
{
    /// <summary>
    /// NEVER is 1, so zero is not a defined comparison. Depth, stencil and sampler descriptions
    /// that use this enum must set it explicitly.
    /// </summary>
    D3D11_COMPARISON_NEVER = 1,
    D3D11_COMPARISON_LESS = 2,
    D3D11_COMPARISON_EQUAL = 3,
    D3D11_COMPARISON_LESS_EQUAL = 4,
    D3D11_COMPARISON_GREATER = 5,
    D3D11_COMPARISON_NOT_EQUAL = 6,
    D3D11_COMPARISON_GREATER_EQUAL = 7,
    D3D11_COMPARISON_ALWAYS = 8,
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public enum D3D11_DEPTH_WRITE_MASK : int
{
    /// <summary>
    /// This is a two-state choice and not a bit mask: ZERO turns depth writes off and ALL turns
    /// them on.
    /// </summary>
    D3D11_DEPTH_WRITE_MASK_ZERO = 0,
    D3D11_DEPTH_WRITE_MASK_ALL = 1,
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public enum D3D11_STENCIL_OP : int
{
    /// <summary>
    /// The SAT variants clamp and the plain variants wrap. With an 8-bit stencil at 255, INCR_SAT
    /// stays at 255 while INCR wraps to 0. DECR on 0 wraps to 255.
    /// </summary>
    D3D11_STENCIL_OP_KEEP = 1,
    D3D11_STENCIL_OP_ZERO = 2,
    D3D11_STENCIL_OP_REPLACE = 3,
    D3D11_STENCIL_OP_INCR_SAT = 4,
    D3D11_STENCIL_OP_DECR_SAT = 5,
    D3D11_STENCIL_OP_INVERT = 6,
    D3D11_STENCIL_OP_INCR = 7,
    D3D11_STENCIL_OP_DECR = 8,
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public enum D3D11_FILTER : int
{
    /// <summary>
    /// Each value is built from bits: 0x1 sets the mip filter to linear, 0x4 sets mag to linear and
    /// 0x10 sets min to linear. For example, MIN_MAG_MIP_LINEAR is 0x10 + 0x4 + 0x1 = 21.
    /// </summary>
    D3D11_FILTER_MIN_MAG_MIP_POINT = 0,
    D3D11_FILTER_MIN_MAG_POINT_MIP_LINEAR = 1,
    D3D11_FILTER_MIN_POINT_MAG_LINEAR_MIP_POINT = 4,
    D3D11_FILTER_MIN_POINT_MAG_MIP_LINEAR = 5,
    D3D11_FILTER_MIN_LINEAR_MAG_MIP_POINT = 16,
    D3D11_FILTER_MIN_LINEAR_MAG_POINT_MIP_LINEAR = 17,
    D3D11_FILTER_MIN_MAG_LINEAR_MIP_POINT = 20,
    D3D11_FILTER_MIN_MAG_MIP_LINEAR = 21,
    /// <summary>
    /// 85 is 0x55, which is 0x40 together with all three linear bits (0x10 + 0x4 + 0x1).
    /// </summary>
    D3D11_FILTER_ANISOTROPIC = 85,
    /// <summary>
    /// Comparison variants add 0x80 to the plain value. For example, COMPARISON_MIN_MAG_MIP_LINEAR
    /// is 128 + 21 = 149.
    /// </summary>
    D3D11_FILTER_COMPARISON_MIN_MAG_MIP_POINT = 128,
    D3D11_FILTER_COMPARISON_MIN_MAG_POINT_MIP_LINEAR = 129,
    D3D11_FILTER_COMPARISON_MIN_POINT_MAG_LINEAR_MIP_POINT = 132,
    D3D11_FILTER_COMPARISON_MIN_POINT_MAG_MIP_LINEAR = 133,
    D3D11_FILTER_COMPARISON_MIN_LINEAR_MAG_MIP_POINT = 144,
    D3D11_FILTER_COMPARISON_MIN_LINEAR_MAG_POINT_MIP_LINEAR = 145,
    D3D11_FILTER_COMPARISON_MIN_MAG_LINEAR_MIP_POINT = 148,
    D3D11_FILTER_COMPARISON_MIN_MAG_MIP_LINEAR = 149,
    D3D11_FILTER_COMPARISON_ANISOTROPIC = 213,
    /// <summary>
    /// Minimum variants add 0x100 to the plain value. For example, MINIMUM_ANISOTROPIC is 256 + 85
    /// = 341.
    /// </summary>
    D3D11_FILTER_MINIMUM_MIN_MAG_MIP_POINT = 256,
    D3D11_FILTER_MINIMUM_MIN_MAG_POINT_MIP_LINEAR = 257,
    D3D11_FILTER_MINIMUM_MIN_POINT_MAG_LINEAR_MIP_POINT = 260,
    D3D11_FILTER_MINIMUM_MIN_POINT_MAG_MIP_LINEAR = 261,
    D3D11_FILTER_MINIMUM_MIN_LINEAR_MAG_MIP_POINT = 272,
    D3D11_FILTER_MINIMUM_MIN_LINEAR_MAG_POINT_MIP_LINEAR = 273,
    D3D11_FILTER_MINIMUM_MIN_MAG_LINEAR_MIP_POINT = 276,
    D3D11_FILTER_MINIMUM_MIN_MAG_MIP_LINEAR = 277,
    D3D11_FILTER_MINIMUM_ANISOTROPIC = 341,
    /// <summary>
    /// Maximum variants add 0x180 to the plain value. For example, MAXIMUM_MIN_MAG_MIP_LINEAR is
    /// 384 + 21 = 405.
    /// </summary>
    D3D11_FILTER_MAXIMUM_MIN_MAG_MIP_POINT = 384,
    D3D11_FILTER_MAXIMUM_MIN_MAG_POINT_MIP_LINEAR = 385,
    D3D11_FILTER_MAXIMUM_MIN_POINT_MAG_LINEAR_MIP_POINT = 388,
    D3D11_FILTER_MAXIMUM_MIN_POINT_MAG_MIP_LINEAR = 389,
    D3D11_FILTER_MAXIMUM_MIN_LINEAR_MAG_MIP_POINT = 400,
    D3D11_FILTER_MAXIMUM_MIN_LINEAR_MAG_POINT_MIP_LINEAR = 401,
    D3D11_FILTER_MAXIMUM_MIN_MAG_LINEAR_MIP_POINT = 404,
    D3D11_FILTER_MAXIMUM_MIN_MAG_MIP_LINEAR = 405,
    D3D11_FILTER_MAXIMUM_ANISOTROPIC = 469,
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public enum D3D11_RTV_DIMENSION : int
{
    /// <summary>
    /// ViewDimension in the render target view descriptions takes this value, and it selects which
    /// member of their union is read.
    /// </summary>
    D3D11_RTV_DIMENSION_UNKNOWN = 0,
    D3D11_RTV_DIMENSION_BUFFER = 1,
    D3D11_RTV_DIMENSION_TEXTURE1D = 2,
    D3D11_RTV_DIMENSION_TEXTURE1DARRAY = 3,
    D3D11_RTV_DIMENSION_TEXTURE2D = 4,
    D3D11_RTV_DIMENSION_TEXTURE2DARRAY = 5,
    D3D11_RTV_DIMENSION_TEXTURE2DMS = 6,
    D3D11_RTV_DIMENSION_TEXTURE2DMSARRAY = 7,
    D3D11_RTV_DIMENSION_TEXTURE3D = 8,
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public enum D3D11_DSV_DIMENSION : int
{
    /// <summary>
    /// This numbering differs from D3D11_RTV_DIMENSION: there is no buffer entry, so TEXTURE1D is 1
    /// here but 2 there. Casting a value between the two enums changes its meaning.
    /// </summary>
    D3D11_DSV_DIMENSION_UNKNOWN = 0,
    D3D11_DSV_DIMENSION_TEXTURE1D = 1,
    D3D11_DSV_DIMENSION_TEXTURE1DARRAY = 2,
    D3D11_DSV_DIMENSION_TEXTURE2D = 3,
    D3D11_DSV_DIMENSION_TEXTURE2DARRAY = 4,
    D3D11_DSV_DIMENSION_TEXTURE2DMS = 5,
    D3D11_DSV_DIMENSION_TEXTURE2DMSARRAY = 6,
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_MAPPED_SUBRESOURCE
{
    /// <summary>
    /// This points at CPU-visible memory for the mapped subresource. The pointer is only usable
    /// while the resource stays mapped.
    /// </summary>
    public unsafe void* pData;

    /// <summary>
    /// RowPitch is the byte distance between rows and can be larger than width times bytes per
    /// texel. For example, the texel at (x, y) lies at pData + y * RowPitch + x * bytesPerTexel.
    /// </summary>
    public uint RowPitch;

    /// <summary>
    /// DepthPitch is the byte distance between depth slices, so a 3D texel adds z * DepthPitch to
    /// the row offset.
    /// </summary>
    public uint DepthPitch;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_SUBRESOURCE_DATA
{
    /// <summary>
    /// The struct holds only a pointer. The memory it points at must stay alive until the call
    /// consuming this description returns.
    /// </summary>
    public unsafe void* pSysMem;

    /// <summary>
    /// The pitch fields follow the same layout rules as in D3D11_MAPPED_SUBRESOURCE. For a buffer
    /// only pSysMem is used.
    /// </summary>
    public uint SysMemPitch;

    public uint SysMemSlicePitch;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_BOX
{
    /// <summary>
    /// Each axis is half-open: right, bottom and back are exclusive. For example, left 0 and right
    /// 4 cover four texels, and left equal to right covers none.
    /// </summary>
    public uint left;

    public uint top;

    public uint front;

    public uint right;

    public uint bottom;

    public uint back;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_QUERY_DESC
{
    /// <summary>
    /// MiscFlags is a raw uint, not a typed flag enum, so any bits are passed on unchecked.
    /// </summary>
    public D3D11_QUERY Query;

    public uint MiscFlags;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_QUERY_DESC1
{
    public D3D11_QUERY Query;

    public uint MiscFlags;

    /// <summary>
    /// This struct repeats the D3D11_QUERY_DESC fields in the same order and then appends
    /// ContextType. The shared prefix must keep that order.
    /// </summary>
    public D3D11_CONTEXT_TYPE ContextType;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_COUNTER_DESC
{
    /// <summary>
    /// The layout is the same as D3D11_QUERY_DESC with a counter in place of a query. MiscFlags is
    /// likewise an unchecked raw uint.
    /// </summary>
    public D3D11_COUNTER Counter;

    public uint MiscFlags;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_COUNTER_INFO
{
    public D3D11_COUNTER LastDeviceDependentCounter;

    public uint NumSimultaneousCounters;

    /// <summary>
    /// The native layout fixes each field width, so NumDetectableParallelUnits must stay a byte.
    /// Widening it would move the struct size out of step.
    /// </summary>
    public byte NumDetectableParallelUnits;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_SUBRESOURCE_TILING
{
    /// <summary>
    /// WidthInTiles is a uint while the next two fields are ushort. These widths set the field
    /// offsets, so changing any type shifts StartTileIndexInOverallResource.
    /// </summary>
    public uint WidthInTiles;

    public ushort HeightInTiles;

    public ushort DepthInTiles;

    public uint StartTileIndexInOverallResource;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_PACKED_MIP_DESC
{
    /// <summary>
    /// Two single-byte counts are followed by two uints. The field order and types decide where the
    /// native layout places the tile counts.
    /// </summary>
    public byte NumStandardMips;

    public byte NumPackedMips;

    public uint NumTilesForPackedMips;

    public uint StartTileIndexInOverallResource;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_CLASS_INSTANCE_DESC
{
    /// <summary>
    /// Fields are read and written in this order by native code, so the order and each uint width
    /// must stay as declared.
    /// </summary>
    public uint InstanceId;

    public uint InstanceIndex;

    public uint TypeId;

    public uint ConstantBuffer;

    public uint BaseConstantBufferOffset;

    public uint BaseTexture;

    public uint BaseSampler;

    /// <summary>
    /// Created uses the 4-byte Win32 BOOL rather than C# bool, which keeps the struct the native
    /// size.
    /// </summary>
    public global::Windows.Win32.Foundation.BOOL Created;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_SO_DECLARATION_ENTRY
{
    /// <summary>
    /// Stream picks the output stream for this entry. The byte fields that follow must stay one
    /// byte each to match the native layout.
    /// </summary>
    public uint Stream;

    /// <summary>
    /// SemanticName is a pointer to a null-terminated ANSI string and is not owned by the struct.
    /// The string must outlive the call that reads the declaration.
    /// </summary>
    public global::Windows.Win32.Foundation.PCSTR SemanticName;

    public uint SemanticIndex;

    /// <summary>
    /// StartComponent and ComponentCount pick a component range. For example, writing xyz of a
    /// position uses StartComponent 0 and ComponentCount 3.
    /// </summary>
    public byte StartComponent;

    public byte ComponentCount;

    public byte OutputSlot;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_INPUT_ELEMENT_DESC
{
    /// <summary>
    /// SemanticName is a borrowed pointer, as in D3D11_SO_DECLARATION_ENTRY, so the string must
    /// stay alive while the layout is being created.
    /// </summary>
    public global::Windows.Win32.Foundation.PCSTR SemanticName;

    public uint SemanticIndex;

    public global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT Format;

    public uint InputSlot;

    /// <summary>
    /// AlignedByteOffset is the element's byte offset inside its vertex. For example, a float3
    /// position at 0 puts a following float2 texcoord at 12.
    /// </summary>
    public uint AlignedByteOffset;

    public D3D11_INPUT_CLASSIFICATION InputSlotClass;

    /// <summary>
    /// InstanceDataStepRate applies to per-instance data, where 1 advances every instance and 2
    /// every second instance. Per-vertex elements use 0.
    /// </summary>
    public uint InstanceDataStepRate;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_RASTERIZER_DESC
{
    /// <summary>
    /// A zero-initialized value of this struct has FillMode 0 and CullMode 0, and neither is a
    /// defined member. Both fields must be assigned before use.
    /// </summary>
    public D3D11_FILL_MODE FillMode;

    public D3D11_CULL_MODE CullMode;

    /// <summary>
    /// The Win32 BOOL fields are 4 bytes each. Swapping them for C# bool would break the field
    /// offsets.
    /// </summary>
    public global::Windows.Win32.Foundation.BOOL FrontCounterClockwise;

    /// <summary>
    /// DepthBias is an integer offset. DepthBiasClamp and SlopeScaledDepthBias are floats that
    /// limit and scale that bias.
    /// </summary>
    public int DepthBias;

    public float DepthBiasClamp;

    public float SlopeScaledDepthBias;

    public global::Windows.Win32.Foundation.BOOL DepthClipEnable;

    public global::Windows.Win32.Foundation.BOOL ScissorEnable;

    public global::Windows.Win32.Foundation.BOOL MultisampleEnable;

    public global::Windows.Win32.Foundation.BOOL AntialiasedLineEnable;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_RASTERIZER_DESC1
{
    /// <summary>
    /// This struct repeats every field of D3D11_RASTERIZER_DESC in the same order and then appends
    /// ForcedSampleCount. The prefix must not be reordered.
    /// </summary>
    public D3D11_FILL_MODE FillMode;

    public D3D11_CULL_MODE CullMode;

    public global::Windows.Win32.Foundation.BOOL FrontCounterClockwise;

    public int DepthBias;

    public float DepthBiasClamp;

    public float SlopeScaledDepthBias;

    public global::Windows.Win32.Foundation.BOOL DepthClipEnable;

    public global::Windows.Win32.Foundation.BOOL ScissorEnable;

    public global::Windows.Win32.Foundation.BOOL MultisampleEnable;

    public global::Windows.Win32.Foundation.BOOL AntialiasedLineEnable;

    /// <summary>
    /// Zero leaves the sample count unforced.
    /// </summary>
    public uint ForcedSampleCount;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_RASTERIZER_DESC2
{
    public D3D11_FILL_MODE FillMode;

    public D3D11_CULL_MODE CullMode;

    public global::Windows.Win32.Foundation.BOOL FrontCounterClockwise;

    public int DepthBias;

    public float DepthBiasClamp;

    public float SlopeScaledDepthBias;

    public global::Windows.Win32.Foundation.BOOL DepthClipEnable;

    public global::Windows.Win32.Foundation.BOOL ScissorEnable;

    public global::Windows.Win32.Foundation.BOOL MultisampleEnable;

    public global::Windows.Win32.Foundation.BOOL AntialiasedLineEnable;

    public uint ForcedSampleCount;

    /// <summary>
    /// This struct is D3D11_RASTERIZER_DESC1 plus this trailing field, and OFF (0) is the
    /// zero-initialized default.
    /// </summary>
    public D3D11_CONSERVATIVE_RASTERIZATION_MODE ConservativeRaster;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_RENDER_TARGET_BLEND_DESC
{
    public global::Windows.Win32.Foundation.BOOL BlendEnable;

    public D3D11_BLEND SrcBlend;

    public D3D11_BLEND DestBlend;

    public D3D11_BLEND_OP BlendOp;

    public D3D11_BLEND SrcBlendAlpha;

    public D3D11_BLEND DestBlendAlpha;

    public D3D11_BLEND_OP BlendOpAlpha;

    /// <summary>
    /// RenderTargetWriteMask uses one bit per channel: R is 1, G is 2, B is 4 and A is 8. All
    /// channels is 0x0F, and zero writes nothing.
    /// </summary>
    public byte RenderTargetWriteMask;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_RENDER_TARGET_BLEND_DESC1
{
    public global::Windows.Win32.Foundation.BOOL BlendEnable;

    /// <summary>
    /// LogicOpEnable and BlendEnable are not meant to be set together for the same render target.
    /// </summary>
    public global::Windows.Win32.Foundation.BOOL LogicOpEnable;

    public D3D11_BLEND SrcBlend;

    public D3D11_BLEND DestBlend;

    public D3D11_BLEND_OP BlendOp;

    public D3D11_BLEND SrcBlendAlpha;

    public D3D11_BLEND DestBlendAlpha;

    public D3D11_BLEND_OP BlendOpAlpha;

    /// <summary>
    /// LogicOp is only consulted when LogicOpEnable is set. Its zero value, CLEAR, is a defined
    /// member.
    /// </summary>
    public D3D11_LOGIC_OP LogicOp;

    public byte RenderTargetWriteMask;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_BLEND_DESC
{
    /// <summary>
    /// Both BOOL fields are 4 bytes and come before the inline render-target array, so the array's
    /// offset depends on them.
    /// </summary>
    public global::Windows.Win32.Foundation.BOOL AlphaToCoverageEnable;

    /// <summary>
    /// When IndependentBlendEnable is false, only the first RenderTarget entry is used for all
    /// targets. When it is true, each entry applies to its own target.
    /// </summary>
    public global::Windows.Win32.Foundation.BOOL IndependentBlendEnable;

    /// <summary>
    /// RenderTarget is held inline in the struct, with one entry per render-target slot, not behind
    /// a pointer.
    /// </summary>
    public __D3D11_RENDER_TARGET_BLEND_DESC_8 RenderTarget;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_BLEND_DESC1
{
    public global::Windows.Win32.Foundation.BOOL AlphaToCoverageEnable;

    public global::Windows.Win32.Foundation.BOOL IndependentBlendEnable;

    /// <summary>
    /// This has the same shape as D3D11_BLEND_DESC, but the entries carry the logic-op fields of
    /// D3D11_RENDER_TARGET_BLEND_DESC1.
    /// </summary>
    public __D3D11_RENDER_TARGET_BLEND_DESC1_8 RenderTarget;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_DEPTH_STENCILOP_DESC
{
    /// <summary>
    /// One of these describes the stencil actions for one face. D3D11_DEPTH_STENCIL_DESC holds one
    /// for front faces and one for back faces.
    /// </summary>
    public D3D11_STENCIL_OP StencilFailOp;

    public D3D11_STENCIL_OP StencilDepthFailOp;

    public D3D11_STENCIL_OP StencilPassOp;

    public D3D11_COMPARISON_FUNC StencilFunc;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_DEPTH_STENCIL_DESC
{
    /// <summary>
    /// A zero-initialized value has DepthFunc 0, which is not a defined comparison, so DepthFunc
    /// must be set when depth is enabled.
    /// </summary>
    public global::Windows.Win32.Foundation.BOOL DepthEnable;

    public D3D11_DEPTH_WRITE_MASK DepthWriteMask;

    public D3D11_COMPARISON_FUNC DepthFunc;

    public global::Windows.Win32.Foundation.BOOL StencilEnable;

    /// <summary>
    /// The masks are bytes, matching an 8-bit stencil. The read mask is ANDed before the
    /// comparison, and the write mask limits which bits an update changes.
    /// </summary>
    public byte StencilReadMask;

    public byte StencilWriteMask;

    public D3D11_DEPTH_STENCILOP_DESC FrontFace;

    public D3D11_DEPTH_STENCILOP_DESC BackFace;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_SAMPLER_DESC
{
    /// <summary>
    /// Filter, the address modes and ComparisonFunc are all enums whose zero value is not always
    /// defined, so every field should be assigned rather than left zero-initialized.
    /// </summary>
    public D3D11_FILTER Filter;

    public D3D11_TEXTURE_ADDRESS_MODE AddressU;

    public D3D11_TEXTURE_ADDRESS_MODE AddressV;

    public D3D11_TEXTURE_ADDRESS_MODE AddressW;

    public float MipLODBias;

    /// <summary>
    /// MaxAnisotropy is only consulted by the anisotropic filters, whose values are 85, 213, 341
    /// and 469.
    /// </summary>
    public uint MaxAnisotropy;

    /// <summary>
    /// ComparisonFunc is only consulted by the COMPARISON filters, whose values are 128 to 213.
    /// </summary>
    public D3D11_COMPARISON_FUNC ComparisonFunc;

    /// <summary>
    /// BorderColor is four floats in RGBA order, held inline.
    /// </summary>
    public global::Windows.Win32.__float_4 BorderColor;

    /// <summary>
    /// MinLOD and MaxLOD clamp the mip level chosen. For example, MinLOD 0 and MaxLOD 0 restrict
    /// sampling to the top mip.
    /// </summary>
    public float MinLOD;

    public float MaxLOD;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_BUFFER_SRV
{
    /// <summary>
    /// Each union pairs two names over one uint, so the struct is two uints, 8 bytes in total.
    /// </summary>
    public _Anonymous1_e__Union Anonymous1;

    public _Anonymous2_e__Union Anonymous2;

    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public partial struct _Anonymous1_e__Union
    {
        /// <summary>
        /// FieldOffset(0) on both fields puts them on the same four bytes. Writing ElementOffset
        /// overwrites FirstElement and the other way round.
        /// </summary>
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public uint FirstElement;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public uint ElementOffset;
    }

    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public partial struct _Anonymous2_e__Union
    {
        /// <summary>
        /// NumElements and ElementWidth share storage, so only one meaning can be held at a time.
        /// </summary>
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public uint NumElements;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public uint ElementWidth;
    }
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_BUFFER_RTV
{
    /// <summary>
    /// This has the same layout as D3D11_BUFFER_SRV, with two 4-byte unions that each overlay two
    /// names.
    /// </summary>
    public _Anonymous1_e__Union Anonymous1;

    public _Anonymous2_e__Union Anonymous2;

    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public partial struct _Anonymous1_e__Union
    {
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public uint FirstElement;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public uint ElementOffset;
    }

    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public partial struct _Anonymous2_e__Union
    {
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public uint NumElements;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public uint ElementWidth;
    }
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_BUFFEREX_SRV
{
    /// <summary>
    /// Unlike D3D11_BUFFER_SRV, these fields are separate and do not share storage.
    /// </summary>
    public uint FirstElement;

    public uint NumElements;

    /// <summary>
    /// Flags is a raw uint and is not checked against any enum here.
    /// </summary>
    public uint Flags;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_BUFFER_UAV
{
    /// <summary>
    /// This has the same three-uint layout as D3D11_BUFFEREX_SRV, and its Flags is likewise an
    /// unchecked raw uint.
    /// </summary>
    public uint FirstElement;

    public uint NumElements;

    public uint Flags;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TEX1D_SRV
{
    /// <summary>
    /// MipLevels set to uint.MaxValue selects every mip from MostDetailedMip down to the last.
    /// </summary>
    public uint MostDetailedMip;

    public uint MipLevels;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TEX1D_ARRAY_SRV
{
    /// <summary>
    /// FirstArraySlice and ArraySize pick a slice range. For example, 2 and 3 cover slices 2, 3 and
    /// 4.
    /// </summary>
    public uint MostDetailedMip;

    public uint MipLevels;

    public uint FirstArraySlice;

    public uint ArraySize;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TEX1D_RTV
{
    /// <summary>
    /// MipSlice is the single mip level the view targets.
    /// </summary>
    public uint MipSlice;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TEX1D_ARRAY_RTV
{
    public uint MipSlice;

    public uint FirstArraySlice;

    public uint ArraySize;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TEX1D_DSV
{
    public uint MipSlice;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TEX1D_ARRAY_DSV
{
    public uint MipSlice;

    public uint FirstArraySlice;

    public uint ArraySize;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TEX1D_UAV
{
    public uint MipSlice;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TEX1D_ARRAY_UAV
{
    public uint MipSlice;

    public uint FirstArraySlice;

    public uint ArraySize;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TEX2DMS_ARRAY_DSV
{
    /// <summary>
    /// There is no mip field because multisampled textures have a single mip level. Only the slice
    /// range is given.
    /// </summary>
    public uint FirstArraySlice;

    public uint ArraySize;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_SHADER_RESOURCE_VIEW_DESC
{
    /// <summary>
    /// ViewDimension decides which member of the Anonymous union is meaningful. Reading any other
    /// member returns whatever bytes share offset zero.
    /// </summary>
    public global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT Format;

    /// <summary>
    /// This uses D3D_SRV_DIMENSION from the Direct3D namespace, while the render target and depth
    /// stencil views use the D3D11 enums declared above.
    /// </summary>
    public global::Windows.Win32.Graphics.Direct3D.D3D_SRV_DIMENSION ViewDimension;

    /// <summary>
    /// All union members start at offset zero, so the union is as large as its largest member.
    /// </summary>
    public _Anonymous_e__Union Anonymous;

    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public partial struct _Anonymous_e__Union
    {
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_BUFFER_SRV Buffer;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX1D_SRV Texture1D;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX1D_ARRAY_SRV Texture1DArray;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX2D_SRV Texture2D;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX2D_ARRAY_SRV Texture2DArray;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX2DMS_SRV Texture2DMS;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX2DMS_ARRAY_SRV Texture2DMSArray;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX3D_SRV Texture3D;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEXCUBE_SRV TextureCube;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEXCUBE_ARRAY_SRV TextureCubeArray;

        /// <summary>
        /// BufferEx overlays the same bytes as Buffer, so setting one overwrites the other.
        /// </summary>
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_BUFFEREX_SRV BufferEx;
    }
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_SHADER_RESOURCE_VIEW_DESC1
{
    /// <summary>
    /// This has the same shape as D3D11_SHADER_RESOURCE_VIEW_DESC. Only the Texture2D and
    /// Texture2DArray members use different types.
    /// </summary>
    public global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT Format;

    public global::Windows.Win32.Graphics.Direct3D.D3D_SRV_DIMENSION ViewDimension;

    public _Anonymous_e__Union Anonymous;

    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public partial struct _Anonymous_e__Union
    {
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_BUFFER_SRV Buffer;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX1D_SRV Texture1D;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX1D_ARRAY_SRV Texture1DArray;

        /// <summary>
        /// This member and Texture2DArray use the SRV1 structs, which can make this union larger
        /// than the one in D3D11_SHADER_RESOURCE_VIEW_DESC.
        /// </summary>
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX2D_SRV1 Texture2D;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX2D_ARRAY_SRV1 Texture2DArray;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX2DMS_SRV Texture2DMS;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX2DMS_ARRAY_SRV Texture2DMSArray;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX3D_SRV Texture3D;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEXCUBE_SRV TextureCube;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEXCUBE_ARRAY_SRV TextureCubeArray;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_BUFFEREX_SRV BufferEx;
    }
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_RENDER_TARGET_VIEW_DESC
{
    /// <summary>
    /// ViewDimension is a D3D11_RTV_DIMENSION, and its value names the union member to fill. For
    /// example, TEXTURE2DARRAY (5) means Texture2DArray.
    /// </summary>
    public global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT Format;

    public D3D11_RTV_DIMENSION ViewDimension;

    /// <summary>
    /// Buffer and every texture member overlap at offset zero, so only the member selected by
    /// ViewDimension holds valid data.
    /// </summary>
    public _Anonymous_e__Union Anonymous;

    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public partial struct _Anonymous_e__Union
    {
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_BUFFER_RTV Buffer;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX1D_RTV Texture1D;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX1D_ARRAY_RTV Texture1DArray;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX2D_RTV Texture2D;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX2D_ARRAY_RTV Texture2DArray;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX2DMS_RTV Texture2DMS;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX2DMS_ARRAY_RTV Texture2DMSArray;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX3D_RTV Texture3D;
    }
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_RENDER_TARGET_VIEW_DESC1
{
    /// <summary>
    /// This matches D3D11_RENDER_TARGET_VIEW_DESC except that the Texture2D and Texture2DArray
    /// members use the RTV1 types.
    /// </summary>
    public global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT Format;

    public D3D11_RTV_DIMENSION ViewDimension;

    public _Anonymous_e__Union Anonymous;

    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public partial struct _Anonymous_e__Union
    {
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_BUFFER_RTV Buffer;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX1D_RTV Texture1D;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX1D_ARRAY_RTV Texture1DArray;

        /// <summary>
        /// Writing this member overwrites the other union members that share offset zero.
        /// </summary>
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX2D_RTV1 Texture2D;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX2D_ARRAY_RTV1 Texture2DArray;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX2DMS_RTV Texture2DMS;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX2DMS_ARRAY_RTV Texture2DMSArray;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX3D_RTV Texture3D;
    }
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_DEPTH_STENCIL_VIEW_DESC
{
    /// <summary>
    /// ViewDimension uses D3D11_DSV_DIMENSION, whose numbering differs from the RTV enum, so values
    /// from one must not be reused for the other.
    /// </summary>
    public global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT Format;

    public D3D11_DSV_DIMENSION ViewDimension;

    /// <summary>
    /// Flags is a raw uint placed before the union. Its position sets the union's offset, so it
    /// must stay between ViewDimension and Anonymous.
    /// </summary>
    public uint Flags;

    /// <summary>
    /// There is no Buffer member because depth stencil views only target textures. The member read
    /// must match ViewDimension.
    /// </summary>
    public _Anonymous_e__Union Anonymous;

    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public partial struct _Anonymous_e__Union
    {
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX1D_DSV Texture1D;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX1D_ARRAY_DSV Texture1DArray;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX2D_DSV Texture2D;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX2D_ARRAY_DSV Texture2DArray;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX2DMS_DSV Texture2DMS;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX2DMS_ARRAY_DSV Texture2DMSArray;
    }
}
