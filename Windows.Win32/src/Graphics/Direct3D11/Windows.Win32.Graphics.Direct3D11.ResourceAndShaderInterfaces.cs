// Written by hand in the shape of the CsWin32 0.3.275 output beside it (types missing from the checked-in output).
#pragma warning disable IDE0055 // fix formatting
#pragma warning disable SYSLIB1054

namespace Windows.Win32.Graphics.Direct3D11;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("DC8E63F3-D12B-4952-B47B-5E45026A862D")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial interface ID3D11Resource : ID3D11DeviceChild
{
    /// <summary>
    /// The runtime builds a ComImport interface's vtable only from the members this interface
    /// itself declares, in declaration order, after the three IUnknown slots. So the four
    /// ID3D11DeviceChild methods are redeclared here with new, keeping GetType at slot 7 counting
    /// from zero. PreserveSig is needed because the native method returns void, not an HRESULT.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetDevice(out ID3D11Device ppDevice);

    /// <summary>
    /// Without PreserveSig the runtime treats the native return as an HRESULT and throws for a
    /// failure code. pDataSize goes in as the byte capacity of pData and comes back as the stored
    /// size, so passing a null pData first reports the size to allocate.
    /// </summary>
    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// guid must point at a Guid that stays valid for the whole call, such as a local taken with
    /// &amp;. DataSize bytes are read from pData, so the two must agree.
    /// </summary>
    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// The object is passed as a plain IUnknown pointer, so any COM object can be stored under the
    /// key. Failure surfaces as an exception, as with the other private-data setters.
    /// </summary>
    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

    /// <summary>
    /// Writes a single D3D11_RESOURCE_DIMENSION through the pointer, so the caller supplies the
    /// storage. Because this overload takes an argument, the parameterless object.GetType stays
    /// callable on the same reference.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe void GetType(D3D11_RESOURCE_DIMENSION* pResourceDimension);

    /// <summary>
    /// The native method returns nothing. PreserveSig stops the runtime from expecting an HRESULT
    /// that is never produced.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    void SetEvictionPriority(uint EvictionPriority);

    /// <summary>
    /// The priority is the native return value itself. Without PreserveSig the runtime would read
    /// that uint as an HRESULT and expect a hidden trailing out parameter, which would garble the
    /// call.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    uint GetEvictionPriority();
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("F8FB5C27-C6B3-4F75-A4C8-439AF2EF564C")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial interface ID3D11Texture1D : ID3D11Resource, ID3D11DeviceChild
{
    /// <summary>
    /// A derived ComImport interface does not inherit slots from its bases. Texture1D therefore
    /// repeats every ID3D11DeviceChild and ID3D11Resource member in the same order as above, and
    /// GetDesc can only follow them. Moving any line would send calls to the wrong native method.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetDevice(out ID3D11Device ppDevice);

    /// <summary>
    /// Same contract as ID3D11Resource.GetPrivateData: pDataSize is in and out, and failure throws.
    /// </summary>
    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// The setter copies DataSize bytes from pData under the given key. guid must stay pinned or on
    /// the stack during the call.
    /// </summary>
    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// Marshalled as IUnknown, so the stored object is reached through the same key as byte data.
    /// </summary>
    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

    /// <summary>
    /// new hides ID3D11Resource.GetType while keeping that method's position in this vtable. The
    /// dimension written through the pointer describes this texture.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe new void GetType(D3D11_RESOURCE_DIMENSION* pResourceDimension);

    /// <summary>
    /// PreserveSig with a void return, matching the native signature.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void SetEvictionPriority(uint EvictionPriority);

    /// <summary>
    /// Returned directly as a uint, so PreserveSig must stay or the value is misread.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new uint GetEvictionPriority();

    /// <summary>
    /// Fills a caller-owned D3D11_TEXTURE1D_DESC. The pointer must address a whole struct, for
    /// example &amp;desc on a stack local, because the native side writes every field.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe void GetDesc(D3D11_TEXTURE1D_DESC* pDesc);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("EA82E40D-51DC-4F33-93D4-DB7C9125AE8C")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial interface ID3D11PixelShader : ID3D11DeviceChild
{
    /// <summary>
    /// The pixel shader adds no methods of its own. Its distinct Guid is what lets a cast or
    /// QueryInterface tell it apart from other device children, while the layout is just the four
    /// DeviceChild slots.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetDevice(out ID3D11Device ppDevice);

    /// <summary>
    /// Size in, size out. Call with a null pData to learn how many bytes to allocate.
    /// </summary>
    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// Each guid keys its own blob, so setting data under an existing key replaces what that key
    /// held.
    /// </summary>
    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// Attaches a COM object under the key, passed as a raw IUnknown.
    /// </summary>
    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("8E5C6061-628A-4C8E-8264-BBE45CB3D5DD")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial interface ID3D11HullShader : ID3D11DeviceChild
{
    /// <summary>
    /// The hull shader has the same four-slot layout as the pixel shader. Only the Guid on the type
    /// differs, so casting an object to the wrong shader interface fails at QueryInterface rather
    /// than at call time.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetDevice(out ID3D11Device ppDevice);

    /// <summary>
    /// Throws on a failure HRESULT because PreserveSig is absent.
    /// </summary>
    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// Reads DataSize bytes from pData. A null pData is accepted because the parameter is marked
    /// Optional.
    /// </summary>
    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// The object reference is converted to an IUnknown pointer for the call.
    /// </summary>
    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("38325B96-EFFB-4022-BA02-2E795B70275C")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial interface ID3D11GeometryShader : ID3D11DeviceChild
{
    /// <summary>
    /// The geometry shader has the same DeviceChild-only layout. Only these four members follow
    /// IUnknown, in this fixed order.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetDevice(out ID3D11Device ppDevice);

    /// <summary>
    /// The first call can pass null to get the size, and a second call fills a buffer of that size.
    /// </summary>
    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// The pointer and byte count describe the same buffer. A mismatch makes the native side read
    /// past it.
    /// </summary>
    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// IUnknown marshalling is used, so no particular interface type is required of pData.
    /// </summary>
    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("F582C508-0F36-490C-9977-31EECE268CFA")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial interface ID3D11DomainShader : ID3D11DeviceChild
{
    /// <summary>
    /// The domain shader has the same four DeviceChild members, redeclared so they occupy slots 3
    /// to 6.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetDevice(out ID3D11Device ppDevice);

    /// <summary>
    /// pDataSize must be initialised before the call because it is passed by ref, not as an out
    /// value.
    /// </summary>
    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// guid is a raw pointer, so the caller keeps the Guid alive and unmoved until the call
    /// returns.
    /// </summary>
    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// Stores a COM object reference under the key.
    /// </summary>
    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("E4819DDC-4CF0-4025-BD26-5DE82A3E07B7")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial interface ID3D11InputLayout : ID3D11DeviceChild
{
    /// <summary>
    /// The input layout exposes nothing beyond DeviceChild. Its Guid distinguishes it when a device
    /// child is queried for this interface.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetDevice(out ID3D11Device ppDevice);

    /// <summary>
    /// Failure HRESULTs become exceptions here, while the PreserveSig members above never throw.
    /// </summary>
    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// Copies DataSize bytes under the key given by guid.
    /// </summary>
    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// Passes the object as IUnknown, so any COM object works.
    /// </summary>
    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("DA6FEA51-564C-4487-9810-F0D0F9B4E3A5")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial interface ID3D11SamplerState : ID3D11DeviceChild
{
    /// <summary>
    /// The sampler state repeats the DeviceChild members, then adds GetDesc at slot 7.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetDevice(out ID3D11Device ppDevice);

    /// <summary>
    /// In and out size parameter. A null pData asks for the size only.
    /// </summary>
    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// The byte blob is keyed by guid, and DataSize sets how much is read.
    /// </summary>
    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// Interface variant of the setter, marshalled as IUnknown.
    /// </summary>
    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

    /// <summary>
    /// Copies the sampler description into caller storage. The struct must be fully allocated,
    /// because nothing is returned except through the pointer.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe void GetDesc(D3D11_SAMPLER_DESC* pDesc);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("9BB4AB81-AB1A-4D8F-B506-FC04200B6EE7")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial interface ID3D11RasterizerState : ID3D11DeviceChild
{
    /// <summary>
    /// The rasterizer state layout is the four DeviceChild slots followed by GetDesc.
    /// ID3D11RasterizerState1 and 2 below extend exactly this sequence, so its order fixes theirs.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetDevice(out ID3D11Device ppDevice);

    /// <summary>
    /// Same two-step size query as the other GetPrivateData members.
    /// </summary>
    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// Requires a live Guid pointer and a byte count that matches pData.
    /// </summary>
    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// Stores an object under the key, marshalled as IUnknown.
    /// </summary>
    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

    /// <summary>
    /// Writes a D3D11_RASTERIZER_DESC into caller memory. This is the slot that the derived
    /// rasterizer interfaces redeclare with new.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe void GetDesc(D3D11_RASTERIZER_DESC* pDesc);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("1217D7A6-5039-418C-B042-9CBE256AFD6E")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial interface ID3D11RasterizerState1 : ID3D11RasterizerState, ID3D11DeviceChild
{
    /// <summary>
    /// Version 1 reproduces the whole rasterizer chain: four DeviceChild slots, then GetDesc at 7,
    /// then the new GetDesc1 at 8. Dropping the redeclared GetDesc would shift GetDesc1 into slot
    /// 7, and calls would reach the wrong method.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetDevice(out ID3D11Device ppDevice);

    /// <summary>
    /// Throws on failure. The size round-trips through pDataSize.
    /// </summary>
    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// Byte data keyed by guid, with DataSize giving the length read.
    /// </summary>
    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// Object data keyed by guid, marshalled as IUnknown.
    /// </summary>
    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

    /// <summary>
    /// Kept before GetDesc1 so the older description keeps its slot. It fills the original
    /// D3D11_RASTERIZER_DESC.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe new void GetDesc(D3D11_RASTERIZER_DESC* pDesc);

    /// <summary>
    /// Fills the larger D3D11_RASTERIZER_DESC1. The caller must supply a struct of that type, since
    /// a smaller D3D11_RASTERIZER_DESC buffer would be overrun.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe void GetDesc1(D3D11_RASTERIZER_DESC1* pDesc);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("6FBD02FB-209F-46C4-B059-2ED15586A6AC")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.10240")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial interface ID3D11RasterizerState2 : ID3D11RasterizerState1, ID3D11RasterizerState, ID3D11DeviceChild
{
    /// <summary>
    /// Version 2 continues the same chain: GetDesc at 7, GetDesc1 at 8, GetDesc2 at 9. Every
    /// earlier member is redeclared so the runtime emits all ten slots after IUnknown.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetDevice(out ID3D11Device ppDevice);

    /// <summary>
    /// Throws on a failure HRESULT. pDataSize is in and out.
    /// </summary>
    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// Copies DataSize bytes from pData under the key.
    /// </summary>
    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// Passes the object as IUnknown.
    /// </summary>
    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

    /// <summary>
    /// Still writes the original description, occupying slot 7 as in both base interfaces.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe new void GetDesc(D3D11_RASTERIZER_DESC* pDesc);

    /// <summary>
    /// Writes D3D11_RASTERIZER_DESC1 from slot 8, with its order inherited from version 1.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe new void GetDesc1(D3D11_RASTERIZER_DESC1* pDesc);

    /// <summary>
    /// Writes the newest D3D11_RASTERIZER_DESC2. The buffer must be that struct, not one of the
    /// smaller descriptions.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe void GetDesc2(D3D11_RASTERIZER_DESC2* pDesc);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("D6C00747-87B7-425E-B84D-44D108560AFD")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial interface ID3D11Query : ID3D11Asynchronous, ID3D11DeviceChild
{
    /// <summary>
    /// Query's chain is DeviceChild, then ID3D11Asynchronous, whose only slot redeclared here is
    /// GetDataSize, then GetDesc. ID3D11Query1 and ID3D11Predicate both copy this order.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetDevice(out ID3D11Device ppDevice);

    /// <summary>
    /// Size query first, then fetch, as with the other private-data getters.
    /// </summary>
    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// The caller pins the key and passes a byte count matching pData.
    /// </summary>
    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// Object variant marshalled as IUnknown.
    /// </summary>
    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

    /// <summary>
    /// Returns the query's result size as a uint straight from the native method. PreserveSig stops
    /// that number being treated as an HRESULT, and the caller sizes its result buffer from it.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new uint GetDataSize();

    /// <summary>
    /// Fills a D3D11_QUERY_DESC supplied by the caller.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe void GetDesc(D3D11_QUERY_DESC* pDesc);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("631B4766-36DC-461D-8DB6-C47E13E60916")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.10240")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial interface ID3D11Query1 : ID3D11Query, ID3D11Asynchronous, ID3D11DeviceChild
{
    /// <summary>
    /// Query1 repeats Query's full sequence, then adds GetDesc1. Keeping GetDataSize before GetDesc
    /// matches the order declared in ID3D11Query.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetDevice(out ID3D11Device ppDevice);

    /// <summary>
    /// Size in and out. A null buffer asks only for the length.
    /// </summary>
    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// Stores DataSize bytes under the key.
    /// </summary>
    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// Stores a COM object reference under the key.
    /// </summary>
    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

    /// <summary>
    /// Passed through unchanged as the native uint return.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new uint GetDataSize();

    /// <summary>
    /// Still writes the older D3D11_QUERY_DESC, from the same slot as in ID3D11Query.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe new void GetDesc(D3D11_QUERY_DESC* pDesc);

    /// <summary>
    /// Writes the extended D3D11_QUERY_DESC1, so the caller must allocate that larger struct.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe void GetDesc1(D3D11_QUERY_DESC1* pDesc);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("9EB576DD-9F77-4D86-81AA-8BAB5FE490E2")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial interface ID3D11Predicate : ID3D11Query, ID3D11Asynchronous, ID3D11DeviceChild
{
    /// <summary>
    /// The predicate adds no members to Query. It redeclares the same six methods in the same order
    /// and differs only by its Guid, so an ID3D11Predicate reference can be used wherever the Query
    /// layout is expected.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetDevice(out ID3D11Device ppDevice);

    /// <summary>
    /// Failure HRESULTs throw because PreserveSig is absent.
    /// </summary>
    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// The key pointer and byte count must describe live memory for the call.
    /// </summary>
    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// Marshals the object as IUnknown.
    /// </summary>
    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

    /// <summary>
    /// Native uint return, read as a value, not as a status.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new uint GetDataSize();

    /// <summary>
    /// Writes the predicate's D3D11_QUERY_DESC into caller memory.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe new void GetDesc(D3D11_QUERY_DESC* pDesc);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("B0E06FE0-8192-4E1A-B1CA-36D7414710B2")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial interface ID3D11ShaderResourceView : ID3D11View, ID3D11DeviceChild
{
    /// <summary>
    /// Views follow DeviceChild with ID3D11View's GetResource at slot 7, then their own GetDesc at
    /// 8. All the view interfaces in this set share that prefix.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetDevice(out ID3D11Device ppDevice);

    /// <summary>
    /// The usual two-call pattern: pass a null buffer to read the size, then allocate and fetch.
    /// </summary>
    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// Copies DataSize bytes from pData under the key.
    /// </summary>
    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// Passes the object as IUnknown.
    /// </summary>
    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

    /// <summary>
    /// Returns the resource the view was created on as a managed wrapper. The native method returns
    /// void, hence PreserveSig.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetResource(out ID3D11Resource ppResource);

    /// <summary>
    /// Fills a D3D11_SHADER_RESOURCE_VIEW_DESC in caller memory.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe void GetDesc(D3D11_SHADER_RESOURCE_VIEW_DESC* pDesc);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("91308B87-9040-411D-8C67-C39253CE3802")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.10240")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial interface ID3D11ShaderResourceView1 : ID3D11ShaderResourceView, ID3D11View, ID3D11DeviceChild
{
    /// <summary>
    /// Version 1 keeps the view prefix and GetDesc at slot 8, then adds GetDesc1 at 9. Every
    /// inherited member is repeated so these slots line up.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetDevice(out ID3D11Device ppDevice);

    /// <summary>
    /// Throws on failure. pDataSize carries capacity in and length out.
    /// </summary>
    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// Stores a byte blob keyed by guid.
    /// </summary>
    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// Stores a COM object keyed by guid.
    /// </summary>
    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

    /// <summary>
    /// Gives back the underlying resource. Querying the result for a concrete type, such as
    /// ID3D11Texture1D, goes through the Guid on that type.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetResource(out ID3D11Resource ppResource);

    /// <summary>
    /// Writes the original shader resource view description from slot 8.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe new void GetDesc(D3D11_SHADER_RESOURCE_VIEW_DESC* pDesc);

    /// <summary>
    /// Writes D3D11_SHADER_RESOURCE_VIEW_DESC1, so the caller must allocate that struct.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe void GetDesc1(D3D11_SHADER_RESOURCE_VIEW_DESC1* pDesc);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("DFDBA067-0B8D-4865-875B-D7B4516CC164")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial interface ID3D11RenderTargetView : ID3D11View, ID3D11DeviceChild
{
    /// <summary>
    /// The render target view has the same view prefix, with GetResource at 7 and its own GetDesc
    /// at 8.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetDevice(out ID3D11Device ppDevice);

    /// <summary>
    /// Same size-query contract as the other getters.
    /// </summary>
    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// Reads DataSize bytes from pData.
    /// </summary>
    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// IUnknown marshalling of the stored object.
    /// </summary>
    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

    /// <summary>
    /// Returns the resource this view targets, with a void native return.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetResource(out ID3D11Resource ppResource);

    /// <summary>
    /// Fills a D3D11_RENDER_TARGET_VIEW_DESC supplied by the caller.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe void GetDesc(D3D11_RENDER_TARGET_VIEW_DESC* pDesc);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("FFBE2E23-F011-418A-AC56-5CEED7C5B94B")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.10240")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial interface ID3D11RenderTargetView1 : ID3D11RenderTargetView, ID3D11View, ID3D11DeviceChild
{
    /// <summary>
    /// Version 1 repeats the render target chain and appends GetDesc1. The order must mirror
    /// ID3D11RenderTargetView exactly.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetDevice(out ID3D11Device ppDevice);

    /// <summary>
    /// Throws on failure. Size round-trips through the ref parameter.
    /// </summary>
    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// Byte data under the key, with the count matching the buffer.
    /// </summary>
    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// Object data under the key, marshalled as IUnknown.
    /// </summary>
    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

    /// <summary>
    /// Same underlying resource as the base GetResource, from the same slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetResource(out ID3D11Resource ppResource);

    /// <summary>
    /// Writes the original description from slot 8.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe new void GetDesc(D3D11_RENDER_TARGET_VIEW_DESC* pDesc);

    /// <summary>
    /// Writes the larger D3D11_RENDER_TARGET_VIEW_DESC1 into caller memory.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe void GetDesc1(D3D11_RENDER_TARGET_VIEW_DESC1* pDesc);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("9FDAC92A-1876-48C3-AFAD-25B94F84A9B6")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public partial interface ID3D11DepthStencilView : ID3D11View, ID3D11DeviceChild
{
    /// <summary>
    /// The depth-stencil view uses the shared view prefix: DeviceChild slots, then GetResource,
    /// then its own GetDesc.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetDevice(out ID3D11Device ppDevice);

    /// <summary>
    /// Size query then fetch, throwing on a failure code.
    /// </summary>
    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// Copies DataSize bytes from pData under the key.
    /// </summary>
    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    /// <summary>
    /// Passes the object as IUnknown.
    /// </summary>
    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

    /// <summary>
    /// Returns the depth-stencil resource the view wraps.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void GetResource(out ID3D11Resource ppResource);

    /// <summary>
    /// Fills a caller-owned D3D11_DEPTH_STENCIL_VIEW_DESC. The last slot of this layout, it is
    /// reached only through the pointer.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe void GetDesc(D3D11_DEPTH_STENCIL_VIEW_DESC* pDesc);
}
