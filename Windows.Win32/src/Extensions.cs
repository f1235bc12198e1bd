using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Win32.Graphics.Direct3D11;

namespace Windows.Win32;

/// <summary>
/// Extension methods for <see cref="ID3D11Asynchronous" />.
/// </summary>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static class Graphics_Direct3D11_ID3D11Asynchronous_Extensions
{
    /// <inheritdoc cref="ID3D11Asynchronous.GetPrivateData(Guid*, uint*, void*)" />
    public unsafe static void GetPrivateData(this ID3D11Asynchronous @this, in Guid guid, ref uint pDataSize, [Optional] Span<byte> pData)
    {
        fixed (void* pDataLocal = &pData.GetPinnableReference())
        fixed (Guid* guidLocal = &guid)
        {
            @this.GetPrivateData(guidLocal, ref pDataSize, pDataLocal);
        }
    }

    /// <inheritdoc cref="ID3D11Asynchronous.SetPrivateData(Guid*, uint, void*)" />
    [OverloadResolutionPriority(1)]
    public unsafe static void SetPrivateData(this ID3D11Asynchronous @this, in Guid guid, [Optional] ReadOnlySpan<byte> pData)
    {
        fixed (void* pDataLocal = &pData.GetPinnableReference())
        fixed (Guid* guidLocal = &guid)
        {
            @this.SetPrivateData(guidLocal, (uint)pData.Length, pDataLocal);
        }
    }

    /// <inheritdoc cref="ID3D11Asynchronous.SetPrivateDataInterface(Guid*, object)" />
    public unsafe static void SetPrivateDataInterface(this ID3D11Asynchronous @this, in Guid guid, [Optional] object pData)
    {
        fixed (Guid* guidLocal = &guid)
        {
            @this.SetPrivateDataInterface(guidLocal, pData);
        }
    }
}

/// <summary>
/// Extension methods for <see cref="ID3D11BlendState1" />.
/// </summary>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static class Graphics_Direct3D11_ID3D11BlendState1_Extensions
{
    /// <inheritdoc cref="ID3D11DeviceChild.GetPrivateData(Guid*, uint*, void*)" />
    public unsafe static void GetPrivateData(this ID3D11BlendState1 @this, in Guid guid, ref uint pDataSize, [Optional] Span<byte> pData)
    {
        fixed (void* pDataLocal = &pData.GetPinnableReference())
        fixed (Guid* guidLocal = &guid)
        {
            @this.GetPrivateData(guidLocal, ref pDataSize, pDataLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateData(Guid*, uint, void*)" />
    [OverloadResolutionPriority(1)]
    public unsafe static void SetPrivateData(this ID3D11BlendState1 @this, in Guid guid, [Optional] ReadOnlySpan<byte> pData)
    {
        fixed (void* pDataLocal = &pData.GetPinnableReference())
        fixed (Guid* guidLocal = &guid)
        {
            @this.SetPrivateData(guidLocal, (uint)pData.Length, pDataLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateDataInterface(Guid*, object)" />
    public unsafe static void SetPrivateDataInterface(this ID3D11BlendState1 @this, in Guid guid, [Optional] object pData)
    {
        fixed (Guid* guidLocal = &guid)
        {
            @this.SetPrivateDataInterface(guidLocal, pData);
        }
    }

    /// <inheritdoc cref="ID3D11BlendState.GetDesc(D3D11_BLEND_DESC*)" />
    public unsafe static void GetDesc(this ID3D11BlendState1 @this, out D3D11_BLEND_DESC pDesc)
    {
        fixed (D3D11_BLEND_DESC* pDescLocal = &pDesc)
        {
            @this.GetDesc(pDescLocal);
        }
    }

    /// <inheritdoc cref="ID3D11BlendState1.GetDesc1(D3D11_BLEND_DESC1*)" />
    public unsafe static void GetDesc1(this ID3D11BlendState1 @this, out D3D11_BLEND_DESC1 pDesc)
    {
        fixed (D3D11_BLEND_DESC1* pDescLocal = &pDesc)
        {
            @this.GetDesc1(pDescLocal);
        }
    }
}

/// <summary>
/// Extension methods for <see cref="ID3D11BlendState" />.
/// </summary>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static class Graphics_Direct3D11_ID3D11BlendState_Extensions
{
    /// <inheritdoc cref="ID3D11DeviceChild.GetPrivateData(Guid*, uint*, void*)" />
    public unsafe static void GetPrivateData(this ID3D11BlendState @this, in Guid guid, ref uint pDataSize, [Optional] Span<byte> pData)
    {
        fixed (void* pDataLocal = &pData.GetPinnableReference())
        fixed (Guid* guidLocal = &guid)
        {
            @this.GetPrivateData(guidLocal, ref pDataSize, pDataLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateData(Guid*, uint, void*)" />
    [OverloadResolutionPriority(1)]
    public unsafe static void SetPrivateData(this ID3D11BlendState @this, in Guid guid, [Optional] ReadOnlySpan<byte> pData)
    {
        fixed (void* pDataLocal = &pData.GetPinnableReference())
        fixed (Guid* guidLocal = &guid)
        {
            @this.SetPrivateData(guidLocal, (uint)pData.Length, pDataLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateDataInterface(Guid*, object)" />
    public unsafe static void SetPrivateDataInterface(this ID3D11BlendState @this, in Guid guid, [Optional] object pData)
    {
        fixed (Guid* guidLocal = &guid)
        {
            @this.SetPrivateDataInterface(guidLocal, pData);
        }
    }

    /// <inheritdoc cref="ID3D11BlendState.GetDesc(D3D11_BLEND_DESC*)" />
    public unsafe static void GetDesc(this ID3D11BlendState @this, out D3D11_BLEND_DESC pDesc)
    {
        fixed (D3D11_BLEND_DESC* pDescLocal = &pDesc)
        {
            @this.GetDesc(pDescLocal);
        }
    }
}

/// <summary>
/// Extension methods for <see cref="ID3D11Buffer" />.
/// </summary>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static class Graphics_Direct3D11_ID3D11Buffer_Extensions
{
    /// <inheritdoc cref="ID3D11DeviceChild.GetPrivateData(Guid*, uint*, void*)" />
    public unsafe static void GetPrivateData(this ID3D11Buffer @this, in Guid guid, ref uint pDataSize, [Optional] Span<byte> pData)
    {
        fixed (void* pDataLocal = &pData.GetPinnableReference())
        fixed (Guid* guidLocal = &guid)
        {
            @this.GetPrivateData(guidLocal, ref pDataSize, pDataLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateData(Guid*, uint, void*)" />
    [OverloadResolutionPriority(1)]
    public unsafe static void SetPrivateData(this ID3D11Buffer @this, in Guid guid, [Optional] ReadOnlySpan<byte> pData)
    {
        fixed (void* pDataLocal = &pData.GetPinnableReference())
        fixed (Guid* guidLocal = &guid)
        {
            @this.SetPrivateData(guidLocal, (uint)pData.Length, pDataLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateDataInterface(Guid*, object)" />
    public unsafe static void SetPrivateDataInterface(this ID3D11Buffer @this, in Guid guid, [Optional] object pData)
    {
        fixed (Guid* guidLocal = &guid)
        {
            @this.SetPrivateDataInterface(guidLocal, pData);
        }
    }

    /// <inheritdoc cref="ID3D11Resource.GetType(D3D11_RESOURCE_DIMENSION*)" />
    public unsafe static void GetType(this ID3D11Buffer @this, out D3D11_RESOURCE_DIMENSION pResourceDimension)
    {
        fixed (D3D11_RESOURCE_DIMENSION* pResourceDimensionLocal = &pResourceDimension)
        {
            @this.GetType(pResourceDimensionLocal);
        }
    }

    /// <inheritdoc cref="ID3D11Buffer.GetDesc(D3D11_BUFFER_DESC*)" />
    public unsafe static void GetDesc(this ID3D11Buffer @this, out D3D11_BUFFER_DESC pDesc)
    {
        fixed (D3D11_BUFFER_DESC* pDescLocal = &pDesc)
        {
            @this.GetDesc(pDescLocal);
        }
    }
}

/// <summary>
/// Extension methods for <see cref="ID3D11ClassInstance" />.
/// </summary>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static class Graphics_Direct3D11_ID3D11ClassInstance_Extensions
{
    /// <inheritdoc cref="ID3D11DeviceChild.GetPrivateData(Guid*, uint*, void*)" />
    public unsafe static void GetPrivateData(this ID3D11ClassInstance @this, in Guid guid, ref uint pDataSize, [Optional] Span<byte> pData)
    {
        fixed (void* pDataLocal = &pData.GetPinnableReference())
        fixed (Guid* guidLocal = &guid)
        {
            @this.GetPrivateData(guidLocal, ref pDataSize, pDataLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateData(Guid*, uint, void*)" />
    [OverloadResolutionPriority(1)]
    public unsafe static void SetPrivateData(this ID3D11ClassInstance @this, in Guid guid, [Optional] ReadOnlySpan<byte> pData)
    {
        fixed (void* pDataLocal = &pData.GetPinnableReference())
        fixed (Guid* guidLocal = &guid)
        {
            @this.SetPrivateData(guidLocal, (uint)pData.Length, pDataLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateDataInterface(Guid*, object)" />
    public unsafe static void SetPrivateDataInterface(this ID3D11ClassInstance @this, in Guid guid, [Optional] object pData)
    {
        fixed (Guid* guidLocal = &guid)
        {
            @this.SetPrivateDataInterface(guidLocal, pData);
        }
    }

    /// <inheritdoc cref="ID3D11ClassInstance.GetDesc(D3D11_CLASS_INSTANCE_DESC*)" />
    public unsafe static void GetDesc(this ID3D11ClassInstance @this, out D3D11_CLASS_INSTANCE_DESC pDesc)
    {
        fixed (D3D11_CLASS_INSTANCE_DESC* pDescLocal = &pDesc)
        {
            @this.GetDesc(pDescLocal);
        }
    }
}

/// <summary>
/// Extension methods for <see cref="ID3D11ClassLinkage" />.
/// </summary>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static class Graphics_Direct3D11_ID3D11ClassLinkage_Extensions
{
    /// <inheritdoc cref="ID3D11DeviceChild.GetPrivateData(Guid*, uint*, void*)" />
    public unsafe static void GetPrivateData(this ID3D11ClassLinkage @this, in Guid guid, ref uint pDataSize, [Optional] Span<byte> pData)
    {
        fixed (void* pDataLocal = &pData.GetPinnableReference())
        fixed (Guid* guidLocal = &guid)
        {
            @this.GetPrivateData(guidLocal, ref pDataSize, pDataLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateData(Guid*, uint, void*)" />
    [OverloadResolutionPriority(1)]
    public unsafe static void SetPrivateData(this ID3D11ClassLinkage @this, in Guid guid, [Optional] ReadOnlySpan<byte> pData)
    {
        fixed (void* pDataLocal = &pData.GetPinnableReference())
        fixed (Guid* guidLocal = &guid)
        {
            @this.SetPrivateData(guidLocal, (uint)pData.Length, pDataLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateDataInterface(Guid*, object)" />
    public unsafe static void SetPrivateDataInterface(this ID3D11ClassLinkage @this, in Guid guid, [Optional] object pData)
    {
        fixed (Guid* guidLocal = &guid)
        {
            @this.SetPrivateDataInterface(guidLocal, pData);
        }
    }
}

/// <summary>
/// Extension methods for <see cref="ID3D11CommandList" />.
/// </summary>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static class Graphics_Direct3D11_ID3D11CommandList_Extensions
{
    /// <inheritdoc cref="ID3D11DeviceChild.GetPrivateData(Guid*, uint*, void*)" />
    public unsafe static void GetPrivateData(this ID3D11CommandList @this, in Guid guid, ref uint pDataSize, [Optional] Span<byte> pData)
    {
        fixed (void* pDataLocal = &pData.GetPinnableReference())
        fixed (Guid* guidLocal = &guid)
        {
            @this.GetPrivateData(guidLocal, ref pDataSize, pDataLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateData(Guid*, uint, void*)" />
    [OverloadResolutionPriority(1)]
    public unsafe static void SetPrivateData(this ID3D11CommandList @this, in Guid guid, [Optional] ReadOnlySpan<byte> pData)
    {
        fixed (void* pDataLocal = &pData.GetPinnableReference())
        fixed (Guid* guidLocal = &guid)
        {
            @this.SetPrivateData(guidLocal, (uint)pData.Length, pDataLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateDataInterface(Guid*, object)" />
    public unsafe static void SetPrivateDataInterface(this ID3D11CommandList @this, in Guid guid, [Optional] object pData)
    {
        fixed (Guid* guidLocal = &guid)
        {
            @this.SetPrivateDataInterface(guidLocal, pData);
        }
    }
}

/// <summary>
/// Extension methods for <see cref="ID3D11ComputeShader" />.
/// </summary>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static class Graphics_Direct3D11_ID3D11ComputeShader_Extensions
{
    /// <inheritdoc cref="ID3D11DeviceChild.GetPrivateData(Guid*, uint*, void*)" />
    public unsafe static void GetPrivateData(this ID3D11ComputeShader @this, in Guid guid, ref uint pDataSize, [Optional] Span<byte> pData)
    {
        fixed (void* pDataLocal = &pData.GetPinnableReference())
        fixed (Guid* guidLocal = &guid)
        {
            @this.GetPrivateData(guidLocal, ref pDataSize, pDataLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateData(Guid*, uint, void*)" />
    [OverloadResolutionPriority(1)]
    public unsafe static void SetPrivateData(this ID3D11ComputeShader @this, in Guid guid, [Optional] ReadOnlySpan<byte> pData)
    {
        fixed (void* pDataLocal = &pData.GetPinnableReference())
        fixed (Guid* guidLocal = &guid)
        {
            @this.SetPrivateData(guidLocal, (uint)pData.Length, pDataLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateDataInterface(Guid*, object)" />
    public unsafe static void SetPrivateDataInterface(this ID3D11ComputeShader @this, in Guid guid, [Optional] object pData)
    {
        fixed (Guid* guidLocal = &guid)
        {
            @this.SetPrivateDataInterface(guidLocal, pData);
        }
    }
}

/// <summary>
/// Extension methods for <see cref="ID3D11Counter" />.
/// </summary>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static class Graphics_Direct3D11_ID3D11Counter_Extensions
{
    /// <inheritdoc cref="ID3D11Asynchronous.GetPrivateData(Guid*, uint*, void*)" />
    public unsafe static void GetPrivateData(this ID3D11Counter @this, in Guid guid, ref uint pDataSize, [Optional] Span<byte> pData)
    {
        fixed (void* pDataLocal = &pData.GetPinnableReference())
        fixed (Guid* guidLocal = &guid)
        {
            @this.GetPrivateData(guidLocal, ref pDataSize, pDataLocal);
        }
    }

    /// <inheritdoc cref="ID3D11Asynchronous.SetPrivateData(Guid*, uint, void*)" />
    [OverloadResolutionPriority(1)]
    public unsafe static void SetPrivateData(this ID3D11Counter @this, in Guid guid, [Optional] ReadOnlySpan<byte> pData)
    {
        fixed (void* pDataLocal = &pData.GetPinnableReference())
        fixed (Guid* guidLocal = &guid)
        {
            @this.SetPrivateData(guidLocal, (uint)pData.Length, pDataLocal);
        }
    }

    /// <inheritdoc cref="ID3D11Asynchronous.SetPrivateDataInterface(Guid*, object)" />
    public unsafe static void SetPrivateDataInterface(this ID3D11Counter @this, in Guid guid, [Optional] object pData)
    {
        fixed (Guid* guidLocal = &guid)
        {
            @this.SetPrivateDataInterface(guidLocal, pData);
        }
    }

    /// <inheritdoc cref="ID3D11Counter.GetDesc(D3D11_COUNTER_DESC*)" />
    public unsafe static void GetDesc(this ID3D11Counter @this, out D3D11_COUNTER_DESC pDesc)
    {
        fixed (D3D11_COUNTER_DESC* pDescLocal = &pDesc)
        {
            @this.GetDesc(pDescLocal);
        }
    }
}

/// <summary>
/// Extension methods for <see cref="ID3D11DepthStencilState" />.
/// </summary>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static class Graphics_Direct3D11_ID3D11DepthStencilState_Extensions
{
    /// <inheritdoc cref="ID3D11DeviceChild.GetPrivateData(Guid*, uint*, void*)" />
    public unsafe static void GetPrivateData(this ID3D11DepthStencilState @this, in Guid guid, ref uint pDataSize, [Optional] Span<byte> pData)
    {
        fixed (void* pDataLocal = &pData.GetPinnableReference())
        fixed (Guid* guidLocal = &guid)
        {
            @this.GetPrivateData(guidLocal, ref pDataSize, pDataLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateData(Guid*, uint, void*)" />
    [OverloadResolutionPriority(1)]
    public unsafe static void SetPrivateData(this ID3D11DepthStencilState @this, in Guid guid, [Optional] ReadOnlySpan<byte> pData)
    {
        fixed (void* pDataLocal = &pData.GetPinnableReference())
        fixed (Guid* guidLocal = &guid)
        {
            @this.SetPrivateData(guidLocal, (uint)pData.Length, pDataLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateDataInterface(Guid*, object)" />
    public unsafe static void SetPrivateDataInterface(this ID3D11DepthStencilState @this, in Guid guid, [Optional] object pData)
    {
        fixed (Guid* guidLocal = &guid)
        {
            @this.SetPrivateDataInterface(guidLocal, pData);
        }
    }

    /// <inheritdoc cref="ID3D11DepthStencilState.GetDesc(D3D11_DEPTH_STENCIL_DESC*)" />
    public unsafe static void GetDesc(this ID3D11DepthStencilState @this, out D3D11_DEPTH_STENCIL_DESC pDesc)
    {
        fixed (D3D11_DEPTH_STENCIL_DESC* pDescLocal = &pDesc)
        {
            @this.GetDesc(pDescLocal);
        }
    }
}

/// <summary>
/// Extension methods for <see cref="ID3D11DepthStencilView" />.
/// </summary>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public static class Graphics_Direct3D11_ID3D11DepthStencilView_Extensions
{
    /// <inheritdoc cref="ID3D11DeviceChild.GetPrivateData(Guid*, uint*, void*)" />
    public unsafe static void GetPrivateData(this ID3D11DepthStencilView @this, in Guid guid, ref uint pDataSize, [Optional] Span<byte> pData)
    {
        fixed (void* pDataLocal = &pData.GetPinnableReference())
        fixed (Guid* guidLocal = &guid)
        {
            @this.GetPrivateData(guidLocal, ref pDataSize, pDataLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateData(Guid*, uint, void*)" />
    [OverloadResolutionPriority(1)]
    public unsafe static void SetPrivateData(this ID3D11DepthStencilView @this, in Guid guid, [Optional] ReadOnlySpan<byte> pData)
    {
        fixed (void* pDataLocal = &pData.GetPinnableReference())
        fixed (Guid* guidLocal = &guid)
        {
            @this.SetPrivateData(guidLocal, (uint)pData.Length, pDataLocal);
        }
    }

    /// <inheritdoc cref="ID3D11DeviceChild.SetPrivateDataInterface(Guid*, object)" />
    public unsafe static void SetPrivateDataInterface(this ID3D11DepthStencilView @this, in Guid guid, [Optional] object pData)
    {
        fixed (Guid* guidLocal = &guid)
        {
            @this.SetPrivateDataInterface(guidLocal, pData);
        }
    }

    /// <inheritdoc cref="ID3D11DepthStencilView.GetDesc(D3D11_DEPTH_STENCIL_VIEW_DESC*)" />
    public unsafe static void GetDesc(this ID3D11DepthStencilView @this, out D3D11_DEPTH_STENCIL_VIEW_DESC pDesc)
    {
        fixed (D3D11_DEPTH_STENCIL_VIEW_DESC* pDescLocal = &pDesc)
        {
            @this.GetDesc(pDescLocal);
        }
    }
}
