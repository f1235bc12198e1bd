/*
 * Declares the value types and COM interface shapes that managed code passes to and receives from
 * Direct3D 11. The view descriptions choose which mip levels, array slices, depth slices or planes
 * of a resource a view exposes, alongside tiling, usage, viewport and address-mode values. The
 * unordered-access view descriptions pair a format and a dimension enum with an explicit-layout
 * union, and the dimension decides which union member is meaningful. Each interface redeclares its
 * inherited methods in native slot order before its own, and that order must stay fixed. Field
 * order and widths in the structs must match the native layout exactly.
 */
namespace Windows.Win32.Graphics.Direct3D11;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TEX2DMS_ARRAY_RTV
{
    /// <summary>
    /// Together with ArraySize this selects array elements FirstArraySlice through FirstArraySlice
    /// + ArraySize - 1 of a multisampled 2D texture array, so 2 and 3 cover elements 2, 3 and 4.
    /// </summary>
    public uint FirstArraySlice;

    public uint ArraySize;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TEX2DMS_ARRAY_SRV
{
    /// <summary>
    /// Uses the same slice-range rule as the render target variant, applied to a shader resource
    /// view; no mip field exists because multisampled textures have a single level.
    /// </summary>
    public uint FirstArraySlice;

    public uint ArraySize;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TEX2DMS_DSV
{
    public uint UnusedField_NothingToDefine;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TEX2DMS_RTV
{
    public uint UnusedField_NothingToDefine;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TEX2DMS_SRV
{
    public uint UnusedField_NothingToDefine;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TEX2D_ARRAY_DSV
{
    /// <summary>
    /// A depth-stencil view writes exactly one mip level, named here; the array range then picks
    /// which elements of that level are bound.
    /// </summary>
    public uint MipSlice;

    public uint FirstArraySlice;

    public uint ArraySize;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TEX2D_ARRAY_RTV
{
    public uint MipSlice;

    public uint FirstArraySlice;

    public uint ArraySize;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TEX2D_ARRAY_RTV1
{
    /// <summary>
    /// MipSlice, FirstArraySlice and ArraySize sit at the same offsets as in D3D11_TEX2D_ARRAY_RTV,
    /// with PlaneSlice appended after them.
    /// </summary>
    public uint MipSlice;

    public uint FirstArraySlice;

    public uint ArraySize;

    /// <summary>
    /// PlaneSlice picks one plane of a planar format, starting at 0 for the first plane, and it
    /// must stay below that format's plane count.
    /// </summary>
    public uint PlaneSlice;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TEX2D_ARRAY_SRV
{
    /// <summary>
    /// MostDetailedMip is the largest level the view exposes, and MipLevels counts down from it, so
    /// on a 10-level texture the values 2 and 3 expose levels 2, 3 and 4.
    /// </summary>
    public uint MostDetailedMip;

    /// <summary>
    /// A MipLevels of uint.MaxValue, the native -1, means every level from MostDetailedMip down to
    /// the smallest.
    /// </summary>
    public uint MipLevels;

    public uint FirstArraySlice;

    public uint ArraySize;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TEX2D_ARRAY_SRV1
{
    public uint MostDetailedMip;

    public uint MipLevels;

    public uint FirstArraySlice;

    public uint ArraySize;

    /// <summary>
    /// This plane-aware field sits after the four fields shared with D3D11_TEX2D_ARRAY_SRV, so
    /// those keep their offsets.
    /// </summary>
    public uint PlaneSlice;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TEX2D_ARRAY_UAV
{
    /// <summary>
    /// An unordered access view targets a single mip level, unlike a shader resource view, which
    /// takes a range.
    /// </summary>
    public uint MipSlice;

    public uint FirstArraySlice;

    public uint ArraySize;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TEX2D_ARRAY_UAV1
{
    public uint MipSlice;

    public uint FirstArraySlice;

    public uint ArraySize;

    public uint PlaneSlice;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TEX2D_DSV
{
    /// <summary>
    /// A depth-stencil view of a plain 2D texture binds just this one level.
    /// </summary>
    public uint MipSlice;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TEX2D_RTV
{
    public uint MipSlice;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TEX2D_RTV1
{
    /// <summary>
    /// MipSlice picks the level and PlaneSlice picks the plane within it, so both must be valid for
    /// the resource's format.
    /// </summary>
    public uint MipSlice;

    public uint PlaneSlice;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TEX2D_SRV
{
    /// <summary>
    /// The range rule matches the array variant: MostDetailedMip 0 and MipLevels uint.MaxValue
    /// expose the full chain.
    /// </summary>
    public uint MostDetailedMip;

    public uint MipLevels;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TEX2D_SRV1
{
    public uint MostDetailedMip;

    public uint MipLevels;

    public uint PlaneSlice;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TEX2D_UAV
{
    /// <summary>
    /// One writable level per view, so covering two levels takes two views.
    /// </summary>
    public uint MipSlice;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TEX2D_UAV1
{
    public uint MipSlice;

    public uint PlaneSlice;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TEX3D_RTV
{
    /// <summary>
    /// MipSlice picks the level, and FirstWSlice and WSize pick depth slices within it. Depth
    /// halves per level, so a depth of 16 at level 0 is 8 at level 1, and FirstWSlice must then
    /// stay below 8.
    /// </summary>
    public uint MipSlice;

    public uint FirstWSlice;

    /// <summary>
    /// A WSize of uint.MaxValue means every slice from FirstWSlice to the end of that level's
    /// depth.
    /// </summary>
    public uint WSize;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TEX3D_SRV
{
    /// <summary>
    /// No depth range exists here: a 3D shader resource view always exposes the whole depth of each
    /// selected level.
    /// </summary>
    public uint MostDetailedMip;

    public uint MipLevels;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TEX3D_UAV
{
    /// <summary>
    /// Slice rules match D3D11_TEX3D_RTV, applied to a writable view of one level.
    /// </summary>
    public uint MipSlice;

    public uint FirstWSlice;

    public uint WSize;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TEXCUBE_ARRAY_SRV
{
    /// <summary>
    /// Mip selection works as in the 2D views; the fields that follow count in faces and cubes.
    /// </summary>
    public uint MostDetailedMip;

    public uint MipLevels;

    /// <summary>
    /// This counts faces, not cubes. Each cube uses six consecutive faces, so First2DArrayFace 6
    /// with NumCubes 2 covers faces 6 through 17.
    /// </summary>
    public uint First2DArrayFace;

    public uint NumCubes;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TEXCUBE_SRV
{
    /// <summary>
    /// A cube view always exposes all six faces; only the mip range is chosen.
    /// </summary>
    public uint MostDetailedMip;

    public uint MipLevels;
}

/// <summary>
/// The members start at 1, so a zero-initialized field of this type holds 0, which matches none of
/// them.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public enum D3D11_TEXTURE_ADDRESS_MODE : int
{
    /// <summary>
    /// Wrap repeats the texture, so coordinate 1.25 samples at 0.25.
    /// </summary>
    D3D11_TEXTURE_ADDRESS_WRAP = 1,
    /// <summary>
    /// Mirror flips on every integer boundary, so 1.25 samples at 0.75.
    /// </summary>
    D3D11_TEXTURE_ADDRESS_MIRROR = 2,
    /// <summary>
    /// Clamp pins coordinates to the edge, so 1.25 samples at 1.0 and -0.5 at 0.0.
    /// </summary>
    D3D11_TEXTURE_ADDRESS_CLAMP = 3,
    /// <summary>
    /// Border returns the sampler's border color for any coordinate outside 0 to 1.
    /// </summary>
    D3D11_TEXTURE_ADDRESS_BORDER = 4,
    /// <summary>
    /// Mirror-once takes the absolute value and then clamps, so -0.25 samples at 0.25 and -1.5 at
    /// 1.0.
    /// </summary>
    D3D11_TEXTURE_ADDRESS_MIRROR_ONCE = 5,
}

/// <summary>
/// The layout decides how texels sit in memory: undefined leaves the arrangement to the driver,
/// row-major stores rows linearly, and the 64K swizzle uses a fixed tiled pattern.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public enum D3D11_TEXTURE_LAYOUT : int
{
    D3D11_TEXTURE_LAYOUT_UNDEFINED = 0,
    D3D11_TEXTURE_LAYOUT_ROW_MAJOR = 1,
    D3D11_TEXTURE_LAYOUT_64K_STANDARD_SWIZZLE = 2,
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TILED_RESOURCE_COORDINATE
{
    /// <summary>
    /// X, Y and Z count tiles, not texels. With 128-texel-wide tiles, texel column 300 lies in tile
    /// X 2.
    /// </summary>
    public uint X;

    public uint Y;

    public uint Z;

    /// <summary>
    /// Subresource encodes mip and array slice as mip + slice * mipLevels, so with 5 levels, slice
    /// 1 at mip 2 is subresource 7.
    /// </summary>
    public uint Subresource;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TILE_REGION_SIZE
{
    /// <summary>
    /// When bUseBox is set, NumTiles must equal Width * Height * Depth, so a 4 x 2 x 1 box needs 8.
    /// </summary>
    public uint NumTiles;

    /// <summary>
    /// This is the 4-byte Win32 BOOL rather than C# bool, which keeps the following fields at their
    /// native offsets.
    /// </summary>
    public global::Windows.Win32.Foundation.BOOL bUseBox;

    public uint Width;

    /// <summary>
    /// Height and Depth are ushort while Width is uint, so a box spans at most 65535 tiles in those
    /// two dimensions.
    /// </summary>
    public ushort Height;

    public ushort Depth;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_TILE_SHAPE
{
    /// <summary>
    /// These texel counts per tile convert texel positions into the tile coordinates used by
    /// D3D11_TILED_RESOURCE_COORDINATE: divide each position by the matching count.
    /// </summary>
    public uint WidthInTexels;

    public uint HeightInTexels;

    public uint DepthInTexels;
}

/// <summary>
/// Values 6 and 7 are absent and Texture3D is 8; the raw integers cross to native code unchanged,
/// so none may be renumbered.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public enum D3D11_UAV_DIMENSION : int
{
    D3D11_UAV_DIMENSION_UNKNOWN = 0,
    D3D11_UAV_DIMENSION_BUFFER = 1,
    D3D11_UAV_DIMENSION_TEXTURE1D = 2,
    D3D11_UAV_DIMENSION_TEXTURE1DARRAY = 3,
    D3D11_UAV_DIMENSION_TEXTURE2D = 4,
    D3D11_UAV_DIMENSION_TEXTURE2DARRAY = 5,
    D3D11_UAV_DIMENSION_TEXTURE3D = 8,
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_UNORDERED_ACCESS_VIEW_DESC
{
    /// <summary>
    /// Format is the format the view reads the resource as, which lets a view give a concrete type
    /// to the resource's data.
    /// </summary>
    public global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT Format;

    /// <summary>
    /// ViewDimension names the union member that is meaningful; for example
    /// D3D11_UAV_DIMENSION_TEXTURE2DARRAY (5) means Anonymous.Texture2DArray is read.
    /// </summary>
    public D3D11_UAV_DIMENSION ViewDimension;

    /// <summary>
    /// Zero the union before setting a member, because bytes beyond a smaller member keep whatever
    /// an earlier write left there.
    /// </summary>
    public _Anonymous_e__Union Anonymous;

    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public partial struct _Anonymous_e__Union
    {
        /// <summary>
        /// Every member starts at offset 0, so they overlap, and writing one overwrites the leading
        /// bytes of all the others.
        /// </summary>
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_BUFFER_UAV Buffer;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX1D_UAV Texture1D;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX1D_ARRAY_UAV Texture1DArray;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX2D_UAV Texture2D;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX2D_ARRAY_UAV Texture2DArray;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX3D_UAV Texture3D;
    }
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_UNORDERED_ACCESS_VIEW_DESC1
{
    /// <summary>
    /// This keeps the same field order as D3D11_UNORDERED_ACCESS_VIEW_DESC, but the union below
    /// swaps in plane-aware 2D variants.
    /// </summary>
    public global::Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT Format;

    public D3D11_UAV_DIMENSION ViewDimension;

    public _Anonymous_e__Union Anonymous;

    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    public partial struct _Anonymous_e__Union
    {
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_BUFFER_UAV Buffer;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX1D_UAV Texture1D;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX1D_ARRAY_UAV Texture1DArray;

        /// <summary>
        /// This member is the D3D11_TEX2D_UAV1 variant, which adds PlaneSlice after MipSlice, so
        /// code written for the older struct must also set the plane.
        /// </summary>
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX2D_UAV1 Texture2D;

        /// <summary>
        /// The array variant here also carries PlaneSlice as its last field.
        /// </summary>
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX2D_ARRAY_UAV1 Texture2DArray;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public D3D11_TEX3D_UAV Texture3D;
    }
}

/// <summary>
/// DEFAULT is 0, so a zero-initialized description requests default GPU read-write usage. IMMUTABLE
/// needs its data at creation, DYNAMIC takes CPU writes through mapping, and STAGING serves CPU
/// copies.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public enum D3D11_USAGE : int
{
    D3D11_USAGE_DEFAULT = 0,
    D3D11_USAGE_IMMUTABLE = 1,
    D3D11_USAGE_DYNAMIC = 2,
    D3D11_USAGE_STAGING = 3,
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial struct D3D11_VIEWPORT
{
    /// <summary>
    /// The viewport origin and size are pixels held as floats, so fractional positions are allowed.
    /// </summary>
    public float TopLeftX;

    public float TopLeftY;

    public float Width;

    public float Height;

    /// <summary>
    /// MinDepth and MaxDepth lie in 0 to 1 and remap depth, so 0 and 0.5 squeeze the full depth
    /// range into the nearer half of the buffer.
    /// </summary>
    public float MinDepth;

    public float MaxDepth;
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("4B35D0CD-1E15-4258-9C98-1B1333F6DD3B")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial interface ID3D11Asynchronous : ID3D11DeviceChild
{
    /// <summary>
    /// A ComImport interface maps only its own declared members to native slots, after IUnknown's
    /// three. That is why the inherited methods are redeclared with new in native order, and
    /// removing or reordering one would shift every later slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetDevice(out ID3D11Device ppDevice);

    /// <summary>
    /// Without PreserveSig, the native return is treated as an HRESULT and a failure throws.
    /// pDataSize is in-out: passing a null pData queries the size, then a second call fills the
    /// buffer.
    /// </summary>
    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// This associates DataSize bytes at pData with guid; a failing HRESULT throws.
    /// </summary>
    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// pData is marshaled as an IUnknown pointer and stored under guid.
    /// </summary>
    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

    /// <summary>
    /// GetDataSize returns the byte size of this object's result directly, with no HRESULT
    /// involved.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    uint GetDataSize();
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("75B68FAA-347D-4159-8F45-A0640F01CD9A")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial interface ID3D11BlendState : ID3D11DeviceChild
{
    /// <summary>
    /// These four inherited methods repeat in ID3D11DeviceChild's order so that GetDesc lands in
    /// the next native slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetDevice(out ID3D11Device ppDevice);

    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

    /// <summary>
    /// GetDesc fills the caller's struct through the pointer; the native method returns void, so no
    /// error is reported.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe void GetDesc(D3D11_BLEND_DESC* pDesc);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("CC86FABE-DA55-401D-85E7-E3C9DE2877E9")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial interface ID3D11BlendState1 : ID3D11BlendState, ID3D11DeviceChild
{
    /// <summary>
    /// This interface repeats the members of both base interfaces in order, and GetDesc1 comes
    /// last.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetDevice(out ID3D11Device ppDevice);

    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe new void GetDesc(D3D11_BLEND_DESC* pDesc);

    /// <summary>
    /// GetDesc1 fills the extended description; it follows GetDesc, so the older slot stays valid
    /// for callers.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe void GetDesc1(D3D11_BLEND_DESC1* pDesc);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("48570B85-D1EE-4FCD-A250-EB350722B037")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial interface ID3D11Buffer : ID3D11Resource, ID3D11DeviceChild
{
    /// <summary>
    /// The DeviceChild members come first, then the ID3D11Resource members, then GetDesc.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetDevice(out ID3D11Device ppDevice);

    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

    /// <summary>
    /// The pointer parameter makes this an overload of object.GetType, so calling GetType() with no
    /// arguments still returns a System.Type.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe new void GetType(D3D11_RESOURCE_DIMENSION* pResourceDimension);

    /// <summary>
    /// The eviction priority is passed through and read back by the next method as a plain uint.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void SetEvictionPriority(uint EvictionPriority);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new uint GetEvictionPriority();

    /// <summary>
    /// GetDesc writes the buffer's description into the caller-supplied struct.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe void GetDesc(D3D11_BUFFER_DESC* pDesc);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("A6CD7FAA-B0B7-4A2F-9436-8662A65797CB")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial interface ID3D11ClassInstance : ID3D11DeviceChild
{
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetDevice(out ID3D11Device ppDevice);

    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

    /// <summary>
    /// GetClassLinkage returns the linkage object that created or looked up this instance.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    void GetClassLinkage(out ID3D11ClassLinkage ppLinkage);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe void GetDesc(D3D11_CLASS_INSTANCE_DESC* pDesc);

    /// <summary>
    /// pBufferLength is in-out. Passing a default PSTR asks for the needed length, and a second
    /// call copies the name into a buffer of that length.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    void GetInstanceName([global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Foundation.PSTR pInstanceName, ref nuint pBufferLength);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    void GetTypeName([global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Foundation.PSTR pTypeName, ref nuint pBufferLength);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("DDF57CBA-9543-46E4-A12B-F207A0FE7FED")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial interface ID3D11ClassLinkage : ID3D11DeviceChild
{
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetDevice(out ID3D11Device ppDevice);

    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

    /// <summary>
    /// Lookup is by name plus index, and a failing HRESULT throws instead of returning a null
    /// instance.
    /// </summary>
    void GetClassInstance(global::Windows.Win32.Foundation.PCSTR pClassInstanceName, uint InstanceIndex, out ID3D11ClassInstance ppInstance);

    /// <summary>
    /// The four offsets place the new instance's data within the bound constant buffer, texture and
    /// sampler slots; a failure throws.
    /// </summary>
    void CreateClassInstance(global::Windows.Win32.Foundation.PCSTR pClassTypeName, uint ConstantBufferOffset, uint ConstantVectorOffset, uint TextureOffset, uint SamplerOffset, out ID3D11ClassInstance ppInstance);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("A24BC4D1-769E-43F7-8013-98FF566C18E2")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial interface ID3D11CommandList : ID3D11DeviceChild
{
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetDevice(out ID3D11Device ppDevice);

    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

    /// <summary>
    /// GetContextFlags returns the flags as a raw uint.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    uint GetContextFlags();
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("4F5B196E-C2BD-495E-BD01-1FDED38E4969")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial interface ID3D11ComputeShader : ID3D11DeviceChild
{
    /// <summary>
    /// Only inherited members are declared here, yet they must still be listed so that calls
    /// through this interface reach the right slots.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetDevice(out ID3D11Device ppDevice);

    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("6E8C49FB-A371-4770-B440-29086022B741")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial interface ID3D11Counter : ID3D11Asynchronous, ID3D11DeviceChild
{
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetDevice(out ID3D11Device ppDevice);

    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

    /// <summary>
    /// GetDataSize is redeclared from ID3D11Asynchronous so that GetDesc follows it in the next
    /// slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new uint GetDataSize();

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe void GetDesc(D3D11_COUNTER_DESC* pDesc);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("03823EFB-8D8F-4E1C-9AA2-F64BB2CBFDF1")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial interface ID3D11DepthStencilState : ID3D11DeviceChild
{
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetDevice(out ID3D11Device ppDevice);

    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

    /// <summary>
    /// GetDesc writes the depth-stencil description through the pointer; the method returns void
    /// natively.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe void GetDesc(D3D11_DEPTH_STENCIL_DESC* pDesc);
}
