// Written by hand in the shape of the CsWin32 0.3.275 output beside it (types missing from the checked-in output).
#pragma warning disable IDE0055 // fix formatting
#pragma warning disable SYSLIB1054

namespace Windows.Win32.Graphics.Direct3D11;

/// <unmanaged>ID3D11Resource</unmanaged>
[global::System.Runtime.InteropServices.Guid("DC8E63F3-D12B-4952-B47B-5E45026A862D")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public unsafe partial struct ID3D11Resource_unmanaged : IComIID
{
    /// <summary>
    /// Only instance field, so the struct is exactly one pointer wide and a pointer to it can stand
    /// for the native COM interface pointer. The field points at the object's table of function
    /// pointers.
    /// </summary>
    private void** lpVtbl;

    /// <summary>
    /// Built from the same identifier as the Guid attribute above. 0xDC8E63F3 is the first group,
    /// 0xD12B and 0x4952 the next two, bytes 0xB4 and 0x7B form "B47B", and the last six bytes form
    /// "5E45026A862D". Both copies must stay identical.
    /// </summary>
    public static readonly global::System.Guid IID_Guid = new global::System.Guid(0xDC8E63F3, 0xD12B, 0x4952, 0xB4, 0x7B, 0x5E, 0x45, 0x02, 0x6A, 0x86, 0x2D);
}

/// <unmanaged>ID3D11Texture1D</unmanaged>
[global::System.Runtime.InteropServices.Guid("F8FB5C27-C6B3-4F75-A4C8-439AF2EF564C")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public unsafe partial struct ID3D11Texture1D_unmanaged : IComIID
{
    /// <summary>
    /// Same one-pointer layout as the resource struct. The function table it points to belongs to
    /// the native object, not to this struct.
    /// </summary>
    private void** lpVtbl;

    /// <summary>
    /// Mirrors the attribute's "F8FB5C27-C6B3-4F75-A4C8-439AF2EF564C" group by group, so the
    /// attribute and this field must be changed together.
    /// </summary>
    public static readonly global::System.Guid IID_Guid = new global::System.Guid(0xF8FB5C27, 0xC6B3, 0x4F75, 0xA4, 0xC8, 0x43, 0x9A, 0xF2, 0xEF, 0x56, 0x4C);
}

/// <unmanaged>ID3D11Texture2D</unmanaged>
[global::System.Runtime.InteropServices.Guid("6F15AAF2-D208-4E89-9AB4-489535D34F9C")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public unsafe partial struct ID3D11Texture2D_unmanaged : IComIID
{
    /// <summary>
    /// Holds no other state, so copying the struct copies only the pointer and makes no COM
    /// reference-count call.
    /// </summary>
    private void** lpVtbl;

    /// <summary>
    /// Read-only static, so every use of the texture identifier shares one value; its eight
    /// trailing bytes spell "9AB4" and then "489535D34F9C".
    /// </summary>
    public static readonly global::System.Guid IID_Guid = new global::System.Guid(0x6F15AAF2, 0xD208, 0x4E89, 0x9A, 0xB4, 0x48, 0x95, 0x35, 0xD3, 0x4F, 0x9C);
}

/// <unmanaged>ID3D11Texture2D1</unmanaged>
[global::System.Runtime.InteropServices.Guid("51218251-1E33-4617-9CCB-4D3A4367E7BB")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.10240")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public unsafe partial struct ID3D11Texture2D1_unmanaged : IComIID
{
    /// <summary>
    /// Same single-pointer layout, though the platform attribute above limits this interface to
    /// Windows 10 builds 10240 and later.
    /// </summary>
    private void** lpVtbl;

    /// <summary>
    /// Matches the attribute "51218251-1E33-4617-9CCB-4D3A4367E7BB", with the first group given as
    /// a uint, the next two as ushorts and the rest as bytes.
    /// </summary>
    public static readonly global::System.Guid IID_Guid = new global::System.Guid(0x51218251, 0x1E33, 0x4617, 0x9C, 0xCB, 0x4D, 0x3A, 0x43, 0x67, 0xE7, 0xBB);
}

/// <unmanaged>ID3D11ComputeShader</unmanaged>
[global::System.Runtime.InteropServices.Guid("4F5B196E-C2BD-495E-BD01-1FDED38E4969")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public unsafe partial struct ID3D11ComputeShader_unmanaged : IComIID
{
    /// <summary>
    /// One raw pointer field, so a zeroed struct holds a null function-table pointer.
    /// </summary>
    private void** lpVtbl;

    /// <summary>
    /// Byte 0x01 keeps its leading zero in the attribute text as "BD01", so each byte maps to
    /// exactly two hex digits.
    /// </summary>
    public static readonly global::System.Guid IID_Guid = new global::System.Guid(0x4F5B196E, 0xC2BD, 0x495E, 0xBD, 0x01, 0x1F, 0xDE, 0xD3, 0x8E, 0x49, 0x69);
}

/// <unmanaged>ID3D11DepthStencilState</unmanaged>
[global::System.Runtime.InteropServices.Guid("03823EFB-8D8F-4E1C-9AA2-F64BB2CBFDF1")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public unsafe partial struct ID3D11DepthStencilState_unmanaged : IComIID
{
    /// <summary>
    /// Layout matches the other structs here: one field, pointer-sized.
    /// </summary>
    private void** lpVtbl;

    /// <summary>
    /// First group 0x03823EFB appears in the attribute as "03823EFB", so the leading zero is part
    /// of the identifier.
    /// </summary>
    public static readonly global::System.Guid IID_Guid = new global::System.Guid(0x03823EFB, 0x8D8F, 0x4E1C, 0x9A, 0xA2, 0xF6, 0x4B, 0xB2, 0xCB, 0xFD, 0xF1);
}

/// <unmanaged>ID3D11SamplerState</unmanaged>
[global::System.Runtime.InteropServices.Guid("DA6FEA51-564C-4487-9810-F0D0F9B4E3A5")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public unsafe partial struct ID3D11SamplerState_unmanaged : IComIID
{
    /// <summary>
    /// Same single function-table pointer as the structs above.
    /// </summary>
    private void** lpVtbl;

    /// <summary>
    /// Bytes 0x98 and 0x10 form the "9810" group of the attribute value, and the last six form
    /// "F0D0F9B4E3A5".
    /// </summary>
    public static readonly global::System.Guid IID_Guid = new global::System.Guid(0xDA6FEA51, 0x564C, 0x4487, 0x98, 0x10, 0xF0, 0xD0, 0xF9, 0xB4, 0xE3, 0xA5);
}

/// <unmanaged>ID3D11Counter</unmanaged>
[global::System.Runtime.InteropServices.Guid("6E8C49FB-A371-4770-B440-29086022B741")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public unsafe partial struct ID3D11Counter_unmanaged : IComIID
{
    /// <summary>
    /// One pointer field, with no ownership or lifetime tracking in the struct itself.
    /// </summary>
    private void** lpVtbl;

    /// <summary>
    /// Agrees with "6E8C49FB-A371-4770-B440-29086022B741", with byte 0x08 written "08" in the text.
    /// </summary>
    public static readonly global::System.Guid IID_Guid = new global::System.Guid(0x6E8C49FB, 0xA371, 0x4770, 0xB4, 0x40, 0x29, 0x08, 0x60, 0x22, 0xB7, 0x41);
}

/// <unmanaged>ID3D11CommandList</unmanaged>
[global::System.Runtime.InteropServices.Guid("A24BC4D1-769E-43F7-8013-98FF566C18E2")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public unsafe partial struct ID3D11CommandList_unmanaged : IComIID
{
    /// <summary>
    /// Same pointer-only layout.
    /// </summary>
    private void** lpVtbl;

    /// <summary>
    /// Byte values 0x80 and 0x13 give the "8013" group, so the field matches the attribute above
    /// it.
    /// </summary>
    public static readonly global::System.Guid IID_Guid = new global::System.Guid(0xA24BC4D1, 0x769E, 0x43F7, 0x80, 0x13, 0x98, 0xFF, 0x56, 0x6C, 0x18, 0xE2);
}

/// <unmanaged>ID3D11ShaderResourceView</unmanaged>
[global::System.Runtime.InteropServices.Guid("B0E06FE0-8192-4E1A-B1CA-36D7414710B2")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public unsafe partial struct ID3D11ShaderResourceView_unmanaged : IComIID
{
    /// <summary>
    /// Single pointer to the native function table.
    /// </summary>
    private void** lpVtbl;

    /// <summary>
    /// Must equal "B0E06FE0-8192-4E1A-B1CA-36D7414710B2"; the constructor's eleven arguments cover
    /// all sixteen bytes.
    /// </summary>
    public static readonly global::System.Guid IID_Guid = new global::System.Guid(0xB0E06FE0, 0x8192, 0x4E1A, 0xB1, 0xCA, 0x36, 0xD7, 0x41, 0x47, 0x10, 0xB2);
}

/// <unmanaged>ID3D11ShaderResourceView1</unmanaged>
[global::System.Runtime.InteropServices.Guid("91308B87-9040-411D-8C67-C39253CE3802")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.10240")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public unsafe partial struct ID3D11ShaderResourceView1_unmanaged : IComIID
{
    /// <summary>
    /// Same layout, but limited to Windows 10 build 10240 and later by the platform attribute.
    /// </summary>
    private void** lpVtbl;

    /// <summary>
    /// Byte 0x02 at the end appears as "02", completing "C39253CE3802".
    /// </summary>
    public static readonly global::System.Guid IID_Guid = new global::System.Guid(0x91308B87, 0x9040, 0x411D, 0x8C, 0x67, 0xC3, 0x92, 0x53, 0xCE, 0x38, 0x02);
}

/// <unmanaged>ID3D11RenderTargetView</unmanaged>
[global::System.Runtime.InteropServices.Guid("DFDBA067-0B8D-4865-875B-D7B4516CC164")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public unsafe partial struct ID3D11RenderTargetView_unmanaged : IComIID
{
    /// <summary>
    /// One pointer field, as in every struct here.
    /// </summary>
    private void** lpVtbl;

    /// <summary>
    /// Second group 0x0B8D keeps its leading zero as "0B8D" in the attribute.
    /// </summary>
    public static readonly global::System.Guid IID_Guid = new global::System.Guid(0xDFDBA067, 0x0B8D, 0x4865, 0x87, 0x5B, 0xD7, 0xB4, 0x51, 0x6C, 0xC1, 0x64);
}

/// <unmanaged>ID3D11RenderTargetView1</unmanaged>
[global::System.Runtime.InteropServices.Guid("FFBE2E23-F011-418A-AC56-5CEED7C5B94B")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.10240")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public unsafe partial struct ID3D11RenderTargetView1_unmanaged : IComIID
{
    /// <summary>
    /// Same single pointer, on the Windows 10 build 10240 platform level.
    /// </summary>
    private void** lpVtbl;

    /// <summary>
    /// Matches "FFBE2E23-F011-418A-AC56-5CEED7C5B94B" group for group.
    /// </summary>
    public static readonly global::System.Guid IID_Guid = new global::System.Guid(0xFFBE2E23, 0xF011, 0x418A, 0xAC, 0x56, 0x5C, 0xEE, 0xD7, 0xC5, 0xB9, 0x4B);
}

/// <unmanaged>ID3D11DepthStencilView</unmanaged>
[global::System.Runtime.InteropServices.Guid("9FDAC92A-1876-48C3-AFAD-25B94F84A9B6")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public unsafe partial struct ID3D11DepthStencilView_unmanaged : IComIID
{
    /// <summary>
    /// Pointer-only layout, like the other view structs.
    /// </summary>
    private void** lpVtbl;

    /// <summary>
    /// Matches "9FDAC92A-1876-48C3-AFAD-25B94F84A9B6", with the fourth group formed from bytes 0xAF
    /// and 0xAD.
    /// </summary>
    public static readonly global::System.Guid IID_Guid = new global::System.Guid(0x9FDAC92A, 0x1876, 0x48C3, 0xAF, 0xAD, 0x25, 0xB9, 0x4F, 0x84, 0xA9, 0xB6);
}
