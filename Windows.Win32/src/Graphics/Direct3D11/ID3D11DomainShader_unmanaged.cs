using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;

namespace Windows.Win32.Graphics.Direct3D11;

/// <summary>Represents a Direct3D 11 domain-shader stage.</summary>
/// <remarks>
/// <para>For more info, see <see href="https://learn.microsoft.com/en-us/windows/win32/api/d3d11/nn-d3d11-id3d11domainshader">ID3D11DomainShader Interface</see>.</para>
/// </remarks>
[Guid("F582C508-0F36-490C-9977-31EECE268CFA")]
[SupportedOSPlatform("windows6.1")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public unsafe partial struct ID3D11DomainShader_unmanaged : IComIID
{
    private void** lpVtbl;

    /// <inheritdoc cref="ID3D11DeviceChild_unmanaged.QueryInterface" />
    [OverloadResolutionPriority(1)]
    public unsafe HRESULT QueryInterface(in Guid riid, out void* ppvObject)
    {
        fixed (void** ppvObjectLocal = &ppvObject)
        fixed (Guid* riidLocal = &riid)
        {
            return QueryInterface(riidLocal, ppvObjectLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceChild_unmanaged.GetPrivateData" />
    [OverloadResolutionPriority(1)]
    public unsafe void GetPrivateData(in Guid guid, ref uint pDataSize, [Optional] Span<byte> pData)
    {
        fixed (byte* pDataLocal = pData)
        fixed (Guid* guidLocal = &guid)
        {
            GetPrivateData(guidLocal, ref pDataSize, pDataLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceChild_unmanaged.SetPrivateData" />
    public unsafe void SetPrivateData(in Guid guid, [Optional] ReadOnlySpan<byte> pData)
    {
        fixed (byte* pDataLocal = pData)
        fixed (Guid* guidLocal = &guid)
        {
            SetPrivateData(guidLocal, (uint)pData.Length, pDataLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceChild_unmanaged.SetPrivateDataInterface" />
    [OverloadResolutionPriority(1)]
    public unsafe void SetPrivateDataInterface(in Guid guid, [Optional] Windows.Win32.System.Com.IUnknown* pData)
    {
        fixed (Guid* guidLocal = &guid)
        {
            SetPrivateDataInterface(guidLocal, pData);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceChild_unmanaged.QueryInterface" />
    public unsafe HRESULT QueryInterface<T>(out T* ppv)
        where T : unmanaged
    {
        void* pv;
        Guid guid = typeof(T).GUID;
        var __result = QueryInterface(&guid, &pv);
        ppv = __result.Succeeded ? (T*)pv : null;
        return __result;
    }

    /// <summary>The globally unique identifier (GUID) for the COM type.</summary>
    public static readonly Guid IID_Guid = new (0xF582C508, 0x0F36, 0x490C, 0x99, 0x77, 0x31, 0xEE, 0xCE, 0x26, 0x8C, 0xFA);
}
