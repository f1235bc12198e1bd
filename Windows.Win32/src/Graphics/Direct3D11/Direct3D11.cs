using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.Graphics.Direct3D11;

/// <unmanaged>ID3D11Texture3D1</unmanaged>
[Guid("0c711683-2853-4846-9bb0-f3e60639e46a")]
[SupportedOSPlatform("windows10.0.10240")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public unsafe partial struct ID3D11Texture3D1_unmanaged : IComIID
{
    private unsafe void** lpVtbl;

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(in global::System.Guid riid, out void* ppvObject)
    {
        fixed (void** ppvObjectLocal = &ppvObject)
        fixed (global::System.Guid* riidLocal = &riid)
        {
            return QueryInterface(riidLocal, ppvObjectLocal);
        }
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe void GetPrivateData(in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
    {
        fixed (byte* pDataLocal = pData)
        fixed (global::System.Guid* guidLocal = &guid)
        {
            GetPrivateData(guidLocal, ref pDataSize, pDataLocal);
        }
    }

    public unsafe void SetPrivateData(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
    {
        fixed (byte* pDataLocal = pData)
        fixed (global::System.Guid* guidLocal = &guid)
        {
            SetPrivateData(guidLocal, (uint)pData.Length, pDataLocal);
        }
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe void SetPrivateDataInterface(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.System.Com.IUnknown* pData)
    {
        fixed (global::System.Guid* guidLocal = &guid)
        {
            SetPrivateDataInterface(guidLocal, pData);
        }
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe void GetType(out global::Windows.Win32.Graphics.Direct3D11.D3D11_RESOURCE_DIMENSION pResourceDimension)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.D3D11_RESOURCE_DIMENSION* pResourceDimensionLocal = &pResourceDimension)
        {
            GetType(pResourceDimensionLocal);
        }
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe void GetDesc(out global::Windows.Win32.Graphics.Direct3D11.D3D11_TEXTURE3D_DESC pDesc)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.D3D11_TEXTURE3D_DESC* pDescLocal = &pDesc)
        {
            GetDesc(pDescLocal);
        }
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe void GetDesc1(out global::Windows.Win32.Graphics.Direct3D11.D3D11_TEXTURE3D_DESC1 pDesc)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.D3D11_TEXTURE3D_DESC1* pDescLocal = &pDesc)
        {
            GetDesc1(pDescLocal);
        }
    }

    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface<T>(out T* ppv)
        where T : unmanaged
    {
        global::System.Guid iid = typeof(T).GUID;
        void* pv;
        global::Windows.Win32.Foundation.HRESULT hr = QueryInterface(&iid, &pv);
        if (hr.Succeeded)
        {
            ppv = (T*)pv;
        }
        else
        {
            ppv = null;
        }

        return hr;
    }

    public static readonly global::System.Guid IID_Guid = new global::System.Guid(0x0C711683, 0x2853, 0x4846, 0x9B, 0xB0, 0xF3, 0xE6, 0x06, 0x39, 0xE4, 0x6A);
}

/// <unmanaged>ID3D11Texture3D</unmanaged>
[Guid("037e866e-f56d-4357-a8af-9dabbe6e250e")]
[SupportedOSPlatform("windows6.1")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public unsafe partial struct ID3D11Texture3D_unmanaged : IComIID
{
    private unsafe void** lpVtbl;

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(in global::System.Guid riid, out void* ppvObject)
    {
        fixed (void** ppvObjectLocal = &ppvObject)
        fixed (global::System.Guid* riidLocal = &riid)
        {
            return QueryInterface(riidLocal, ppvObjectLocal);
        }
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe void GetPrivateData(in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
    {
        fixed (byte* pDataLocal = pData)
        fixed (global::System.Guid* guidLocal = &guid)
        {
            GetPrivateData(guidLocal, ref pDataSize, pDataLocal);
        }
    }

    public unsafe void SetPrivateData(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
    {
        fixed (byte* pDataLocal = pData)
        fixed (global::System.Guid* guidLocal = &guid)
        {
            SetPrivateData(guidLocal, (uint)pData.Length, pDataLocal);
        }
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe void SetPrivateDataInterface(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.System.Com.IUnknown* pData)
    {
        fixed (global::System.Guid* guidLocal = &guid)
        {
            SetPrivateDataInterface(guidLocal, pData);
        }
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe void GetType(out global::Windows.Win32.Graphics.Direct3D11.D3D11_RESOURCE_DIMENSION pResourceDimension)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.D3D11_RESOURCE_DIMENSION* pResourceDimensionLocal = &pResourceDimension)
        {
            GetType(pResourceDimensionLocal);
        }
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe void GetDesc(out global::Windows.Win32.Graphics.Direct3D11.D3D11_TEXTURE3D_DESC pDesc)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.D3D11_TEXTURE3D_DESC* pDescLocal = &pDesc)
        {
            GetDesc(pDescLocal);
        }
    }

    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface<T>(out T* ppv)
        where T : unmanaged
    {
        global::System.Guid iid = typeof(T).GUID;
        void* pv;
        global::Windows.Win32.Foundation.HRESULT hr = QueryInterface(&iid, &pv);
        if (hr.Succeeded)
        {
            ppv = (T*)pv;
        }
        else
        {
            ppv = null;
        }

        return hr;
    }

    public static readonly global::System.Guid IID_Guid = new global::System.Guid(0x037E866E, 0xF56D, 0x4357, 0xA8, 0xAF, 0x9D, 0xAB, 0xBE, 0x6E, 0x25, 0x0E);
}

/// <unmanaged>ID3D11UnorderedAccessView1</unmanaged>
[Guid("7b3b6153-a886-4544-ab37-6537c8500403")]
[SupportedOSPlatform("windows10.0.10240")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public unsafe partial struct ID3D11UnorderedAccessView1_unmanaged : IComIID
{
    private unsafe void** lpVtbl;

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(in global::System.Guid riid, out void* ppvObject)
    {
        fixed (void** ppvObjectLocal = &ppvObject)
        fixed (global::System.Guid* riidLocal = &riid)
        {
            return QueryInterface(riidLocal, ppvObjectLocal);
        }
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe void GetPrivateData(in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
    {
        fixed (byte* pDataLocal = pData)
        fixed (global::System.Guid* guidLocal = &guid)
        {
            GetPrivateData(guidLocal, ref pDataSize, pDataLocal);
        }
    }

    public unsafe void SetPrivateData(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
    {
        fixed (byte* pDataLocal = pData)
        fixed (global::System.Guid* guidLocal = &guid)
        {
            SetPrivateData(guidLocal, (uint)pData.Length, pDataLocal);
        }
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe void SetPrivateDataInterface(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.System.Com.IUnknown* pData)
    {
        fixed (global::System.Guid* guidLocal = &guid)
        {
            SetPrivateDataInterface(guidLocal, pData);
        }
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe void GetDesc(out global::Windows.Win32.Graphics.Direct3D11.D3D11_UNORDERED_ACCESS_VIEW_DESC pDesc)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.D3D11_UNORDERED_ACCESS_VIEW_DESC* pDescLocal = &pDesc)
        {
            GetDesc(pDescLocal);
        }
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe void GetDesc1(out global::Windows.Win32.Graphics.Direct3D11.D3D11_UNORDERED_ACCESS_VIEW_DESC1 pDesc1)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.D3D11_UNORDERED_ACCESS_VIEW_DESC1* pDesc1Local = &pDesc1)
        {
            GetDesc1(pDesc1Local);
        }
    }

    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface<T>(out T* ppv)
        where T : unmanaged
    {
        global::System.Guid iid = typeof(T).GUID;
        void* pv;
        global::Windows.Win32.Foundation.HRESULT hr = QueryInterface(&iid, &pv);
        if (hr.Succeeded)
        {
            ppv = (T*)pv;
        }
        else
        {
            ppv = null;
        }

        return hr;
    }

    public static readonly global::System.Guid IID_Guid = new global::System.Guid(0x7B3B6153, 0xA886, 0x4544, 0xAB, 0x37, 0x65, 0x37, 0xC8, 0x50, 0x04, 0x03);
}

/// <unmanaged>ID3D11UnorderedAccessView</unmanaged>
[Guid("28acf509-7f5c-48f6-8611-f316010a6380")]
[SupportedOSPlatform("windows6.1")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public unsafe partial struct ID3D11UnorderedAccessView_unmanaged : IComIID
{
    private unsafe void** lpVtbl;

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(in global::System.Guid riid, out void* ppvObject)
    {
        fixed (void** ppvObjectLocal = &ppvObject)
        fixed (global::System.Guid* riidLocal = &riid)
        {
            return QueryInterface(riidLocal, ppvObjectLocal);
        }
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe void GetPrivateData(in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
    {
        fixed (byte* pDataLocal = pData)
        fixed (global::System.Guid* guidLocal = &guid)
        {
            GetPrivateData(guidLocal, ref pDataSize, pDataLocal);
        }
    }

    public unsafe void SetPrivateData(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
    {
        fixed (byte* pDataLocal = pData)
        fixed (global::System.Guid* guidLocal = &guid)
        {
            SetPrivateData(guidLocal, (uint)pData.Length, pDataLocal);
        }
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe void SetPrivateDataInterface(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.System.Com.IUnknown* pData)
    {
        fixed (global::System.Guid* guidLocal = &guid)
        {
            SetPrivateDataInterface(guidLocal, pData);
        }
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe void GetDesc(out global::Windows.Win32.Graphics.Direct3D11.D3D11_UNORDERED_ACCESS_VIEW_DESC pDesc)
    {
        fixed (global::Windows.Win32.Graphics.Direct3D11.D3D11_UNORDERED_ACCESS_VIEW_DESC* pDescLocal = &pDesc)
        {
            GetDesc(pDescLocal);
        }
    }

    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface<T>(out T* ppv)
        where T : unmanaged
    {
        global::System.Guid iid = typeof(T).GUID;
        void* pv;
        global::Windows.Win32.Foundation.HRESULT hr = QueryInterface(&iid, &pv);
        if (hr.Succeeded)
        {
            ppv = (T*)pv;
        }
        else
        {
            ppv = null;
        }

        return hr;
    }

    public static readonly global::System.Guid IID_Guid = new global::System.Guid(0x28ACF509, 0x7F5C, 0x48F6, 0x86, 0x11, 0xF3, 0x16, 0x01, 0x0A, 0x63, 0x80);
}

/// <unmanaged>ID3D11VertexShader</unmanaged>
[Guid("3b301d64-d678-4289-8897-22f8928b72f3")]
[SupportedOSPlatform("windows6.1")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public unsafe partial struct ID3D11VertexShader_unmanaged : IComIID
{
    private unsafe void** lpVtbl;

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(in global::System.Guid riid, out void* ppvObject)
    {
        fixed (void** ppvObjectLocal = &ppvObject)
        fixed (global::System.Guid* riidLocal = &riid)
        {
            return QueryInterface(riidLocal, ppvObjectLocal);
        }
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe void GetPrivateData(in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
    {
        fixed (byte* pDataLocal = pData)
        fixed (global::System.Guid* guidLocal = &guid)
        {
            GetPrivateData(guidLocal, ref pDataSize, pDataLocal);
        }
    }

    public unsafe void SetPrivateData(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
    {
        fixed (byte* pDataLocal = pData)
        fixed (global::System.Guid* guidLocal = &guid)
        {
            SetPrivateData(guidLocal, (uint)pData.Length, pDataLocal);
        }
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe void SetPrivateDataInterface(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.System.Com.IUnknown* pData)
    {
        fixed (global::System.Guid* guidLocal = &guid)
        {
            SetPrivateDataInterface(guidLocal, pData);
        }
    }

    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface<T>(out T* ppv)
        where T : unmanaged
    {
        global::System.Guid iid = typeof(T).GUID;
        void* pv;
        global::Windows.Win32.Foundation.HRESULT hr = QueryInterface(&iid, &pv);
        if (hr.Succeeded)
        {
            ppv = (T*)pv;
        }
        else
        {
            ppv = null;
        }

        return hr;
    }

    public static readonly global::System.Guid IID_Guid = new global::System.Guid(0x3B301D64, 0xD678, 0x4289, 0x88, 0x97, 0x22, 0xF8, 0x92, 0x8B, 0x72, 0xF3);
}

/// <unmanaged>ID3D11View</unmanaged>
[Guid("839d1216-bb2e-412b-b7f4-a9dbebe08ed1")]
[SupportedOSPlatform("windows6.1")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public unsafe partial struct ID3D11View_unmanaged : IComIID
{
    private unsafe void** lpVtbl;

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(in global::System.Guid riid, out void* ppvObject)
    {
        fixed (void** ppvObjectLocal = &ppvObject)
        fixed (global::System.Guid* riidLocal = &riid)
        {
            return QueryInterface(riidLocal, ppvObjectLocal);
        }
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe void GetPrivateData(in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
    {
        fixed (byte* pDataLocal = pData)
        fixed (global::System.Guid* guidLocal = &guid)
        {
            GetPrivateData(guidLocal, ref pDataSize, pDataLocal);
        }
    }

    public unsafe void SetPrivateData(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
    {
        fixed (byte* pDataLocal = pData)
        fixed (global::System.Guid* guidLocal = &guid)
        {
            SetPrivateData(guidLocal, (uint)pData.Length, pDataLocal);
        }
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe void SetPrivateDataInterface(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.System.Com.IUnknown* pData)
    {
        fixed (global::System.Guid* guidLocal = &guid)
        {
            SetPrivateDataInterface(guidLocal, pData);
        }
    }

    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface<T>(out T* ppv)
        where T : unmanaged
    {
        global::System.Guid iid = typeof(T).GUID;
        void* pv;
        global::Windows.Win32.Foundation.HRESULT hr = QueryInterface(&iid, &pv);
        if (hr.Succeeded)
        {
            ppv = (T*)pv;
        }
        else
        {
            ppv = null;
        }

        return hr;
    }

    public static readonly global::System.Guid IID_Guid = new global::System.Guid(0x839D1216, 0xBB2E, 0x412B, 0xB7, 0xF4, 0xA9, 0xDB, 0xEB, 0xE0, 0x8E, 0xD1);
}

/// <unmanaged>ID3DDeviceContextState</unmanaged>
[Guid("5c1e0d8a-7c23-48f9-8c59-a92958ceff11")]
[SupportedOSPlatform("windows8.0")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public unsafe partial struct ID3DDeviceContextState_unmanaged : IComIID
{
    private unsafe void** lpVtbl;

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(in global::System.Guid riid, out void* ppvObject)
    {
        fixed (void** ppvObjectLocal = &ppvObject)
        fixed (global::System.Guid* riidLocal = &riid)
        {
            return QueryInterface(riidLocal, ppvObjectLocal);
        }
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe void GetPrivateData(in global::System.Guid guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] global::System.Span<byte> pData)
    {
        fixed (byte* pDataLocal = pData)
        fixed (global::System.Guid* guidLocal = &guid)
        {
            GetPrivateData(guidLocal, ref pDataSize, pDataLocal);
        }
    }

    public unsafe void SetPrivateData(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::System.ReadOnlySpan<byte> pData)
    {
        fixed (byte* pDataLocal = pData)
        fixed (global::System.Guid* guidLocal = &guid)
        {
            SetPrivateData(guidLocal, (uint)pData.Length, pDataLocal);
        }
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public unsafe void SetPrivateDataInterface(in global::System.Guid guid, [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.System.Com.IUnknown* pData)
    {
        fixed (global::System.Guid* guidLocal = &guid)
        {
            SetPrivateDataInterface(guidLocal, pData);
        }
    }

    public unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface<T>(out T* ppv)
        where T : unmanaged
    {
        global::System.Guid iid = typeof(T).GUID;
        void* pv;
        global::Windows.Win32.Foundation.HRESULT hr = QueryInterface(&iid, &pv);
        if (hr.Succeeded)
        {
            ppv = (T*)pv;
        }
        else
        {
            ppv = null;
        }

        return hr;
    }

    public static readonly global::System.Guid IID_Guid = new global::System.Guid(0x5C1E0D8A, 0x7C23, 0x48F9, 0x8C, 0x59, 0xA9, 0x29, 0x58, 0xCE, 0xFF, 0x11);
}
