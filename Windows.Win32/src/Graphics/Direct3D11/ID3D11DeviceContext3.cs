using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Direct3D;
using Windows.Win32.Graphics.Dxgi.Common;

namespace Windows.Win32.Graphics.Direct3D11;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
[Guid("B4E3C01D-E79E-4637-91B2-510E9F4C9B8F")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[ComImport]
public interface ID3D11DeviceContext3 : ID3D11DeviceContext2
{
    [PreserveSig]
    void GetDevice(out ID3D11Device ppDevice);

    unsafe void GetPrivateData(Guid* guid, ref uint pDataSize, [Optional] void* pData);

    unsafe void SetPrivateData(Guid* guid, uint DataSize, [Optional] void* pData);

    unsafe void SetPrivateDataInterface(Guid* guid, [Optional, MarshalAs(UnmanagedType.IUnknown)] object? pData);

    [PreserveSig]
    void VSSetConstantBuffers(uint StartSlot, uint NumBuffers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

    [PreserveSig]
    void PSSetShaderResources(uint StartSlot, uint NumViews, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

    [PreserveSig]
    void PSSetShader([Optional] ID3D11PixelShader? pPixelShader, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, uint NumClassInstances);

    [PreserveSig]
    void PSSetSamplers(uint StartSlot, uint NumSamplers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

    [PreserveSig]
    void VSSetShader([Optional] ID3D11VertexShader? pVertexShader, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, uint NumClassInstances);

    [PreserveSig]
    void DrawIndexed(uint IndexCount, uint StartIndexLocation, int BaseVertexLocation);

    [PreserveSig]
    void Draw(uint VertexCount, uint StartVertexLocation);

    unsafe void Map(ID3D11Resource pResource, uint Subresource, D3D11_MAP MapType, uint MapFlags, [Optional] D3D11_MAPPED_SUBRESOURCE* pMappedResource);

    [PreserveSig]
    void Unmap(ID3D11Resource pResource, uint Subresource);

    [PreserveSig]
    void PSSetConstantBuffers(uint StartSlot, uint NumBuffers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

    [PreserveSig]
    void IASetInputLayout([Optional] ID3D11InputLayout? pInputLayout);

    [PreserveSig]
    unsafe void IASetVertexBuffers(uint StartSlot, uint NumBuffers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppVertexBuffers, [Optional] uint* pStrides, [Optional] uint* pOffsets);

    [PreserveSig]
    void IASetIndexBuffer([Optional] ID3D11Buffer? pIndexBuffer, DXGI_FORMAT Format, uint Offset);

    [PreserveSig]
    void DrawIndexedInstanced(uint IndexCountPerInstance, uint InstanceCount, uint StartIndexLocation, int BaseVertexLocation, uint StartInstanceLocation);

    [PreserveSig]
    void DrawInstanced(uint VertexCountPerInstance, uint InstanceCount, uint StartVertexLocation, uint StartInstanceLocation);

    [PreserveSig]
    void GSSetConstantBuffers(uint StartSlot, uint NumBuffers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

    [PreserveSig]
    void GSSetShader([Optional] ID3D11GeometryShader? pShader, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, uint NumClassInstances);

    [PreserveSig]
    void IASetPrimitiveTopology(D3D_PRIMITIVE_TOPOLOGY Topology);

    [PreserveSig]
    void VSSetShaderResources(uint StartSlot, uint NumViews, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

    [PreserveSig]
    void VSSetSamplers(uint StartSlot, uint NumSamplers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

    [PreserveSig]
    void Begin(ID3D11Asynchronous pAsync);

    [PreserveSig]
    void End(ID3D11Asynchronous pAsync);

    unsafe void GetData(ID3D11Asynchronous pAsync, [Optional] void* pData, uint DataSize, uint GetDataFlags);

    [PreserveSig]
    void SetPredication([Optional] ID3D11Predicate? pPredicate, BOOL PredicateValue);

    [PreserveSig]
    void GSSetShaderResources(uint StartSlot, uint NumViews, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

    [PreserveSig]
    void GSSetSamplers(uint StartSlot, uint NumSamplers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

    [PreserveSig]
    void OMSetRenderTargets(uint NumViews, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] ID3D11RenderTargetView[]? ppRenderTargetViews, [Optional] ID3D11DepthStencilView? pDepthStencilView);

    [PreserveSig]
    unsafe void OMSetRenderTargetsAndUnorderedAccessViews(uint NumRTVs, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] ID3D11RenderTargetView[]? ppRenderTargetViews, [Optional] ID3D11DepthStencilView? pDepthStencilView, uint UAVStartSlot, uint NumUAVs, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] ID3D11UnorderedAccessView[]? ppUnorderedAccessViews, [Optional] uint* pUAVInitialCounts);

    [PreserveSig]
    unsafe void OMSetBlendState([Optional] ID3D11BlendState? pBlendState, [Optional] float* BlendFactor, uint SampleMask);

    [PreserveSig]
    void OMSetDepthStencilState([Optional] ID3D11DepthStencilState? pDepthStencilState, uint StencilRef);

    [PreserveSig]
    unsafe void SOSetTargets(uint NumBuffers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] ID3D11Buffer[]? ppSOTargets, [Optional] uint* pOffsets);

    [PreserveSig]
    void DrawAuto();

    [PreserveSig]
    void DrawIndexedInstancedIndirect(ID3D11Buffer pBufferForArgs, uint AlignedByteOffsetForArgs);

    [PreserveSig]
    void DrawInstancedIndirect(ID3D11Buffer pBufferForArgs, uint AlignedByteOffsetForArgs);

    [PreserveSig]
    void Dispatch(uint ThreadGroupCountX, uint ThreadGroupCountY, uint ThreadGroupCountZ);

    [PreserveSig]
    void DispatchIndirect(ID3D11Buffer pBufferForArgs, uint AlignedByteOffsetForArgs);

    [PreserveSig]
    void RSSetState([Optional] ID3D11RasterizerState? pRasterizerState);

    [PreserveSig]
    unsafe void RSSetViewports(uint NumViewports, [Optional] D3D11_VIEWPORT* pViewports);

    [PreserveSig]
    unsafe void RSSetScissorRects(uint NumRects, [Optional] RECT* pRects);

    [PreserveSig]
    unsafe void CopySubresourceRegion(ID3D11Resource pDstResource, uint DstSubresource, uint DstX, uint DstY, uint DstZ, ID3D11Resource pSrcResource, uint SrcSubresource, [Optional] D3D11_BOX* pSrcBox);

    [PreserveSig]
    void CopyResource(ID3D11Resource pDstResource, ID3D11Resource pSrcResource);

    [PreserveSig]
    unsafe void UpdateSubresource(ID3D11Resource pDstResource, uint DstSubresource, [Optional] D3D11_BOX* pDstBox, void* pSrcData, uint SrcRowPitch, uint SrcDepthPitch);

    [PreserveSig]
    void CopyStructureCount(ID3D11Buffer pDstBuffer, uint DstAlignedByteOffset, ID3D11UnorderedAccessView pSrcView);

    [PreserveSig]
    void ClearRenderTargetView(ID3D11RenderTargetView pRenderTargetView, [MarshalAs(UnmanagedType.LPArray, SizeConst = 4)] float[] ColorRGBA);

    [PreserveSig]
    void ClearUnorderedAccessViewUint(ID3D11UnorderedAccessView pUnorderedAccessView, [MarshalAs(UnmanagedType.LPArray, SizeConst = 4)] uint[] Values);

    [PreserveSig]
    void ClearUnorderedAccessViewFloat(ID3D11UnorderedAccessView pUnorderedAccessView, [MarshalAs(UnmanagedType.LPArray, SizeConst = 4)] float[] Values);

    [PreserveSig]
    void ClearDepthStencilView(ID3D11DepthStencilView pDepthStencilView, uint ClearFlags, float Depth, byte Stencil);

    [PreserveSig]
    void GenerateMips(ID3D11ShaderResourceView pShaderResourceView);

    [PreserveSig]
    void SetResourceMinLOD(ID3D11Resource pResource, float MinLOD);

    [PreserveSig]
    float GetResourceMinLOD(ID3D11Resource pResource);

    [PreserveSig]
    void ResolveSubresource(ID3D11Resource pDstResource, uint DstSubresource, ID3D11Resource pSrcResource, uint SrcSubresource, DXGI_FORMAT Format);

    [PreserveSig]
    void ExecuteCommandList(ID3D11CommandList pCommandList, BOOL RestoreContextState);

    [PreserveSig]
    void HSSetShaderResources(uint StartSlot, uint NumViews, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

    [PreserveSig]
    void HSSetShader([Optional] ID3D11HullShader? pHullShader, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, uint NumClassInstances);

    [PreserveSig]
    void HSSetSamplers(uint StartSlot, uint NumSamplers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

    [PreserveSig]
    void HSSetConstantBuffers(uint StartSlot, uint NumBuffers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

    [PreserveSig]
    void DSSetShaderResources(uint StartSlot, uint NumViews, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

    [PreserveSig]
    void DSSetShader([Optional] ID3D11DomainShader? pDomainShader, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, uint NumClassInstances);

    [PreserveSig]
    void DSSetSamplers(uint StartSlot, uint NumSamplers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

    [PreserveSig]
    void DSSetConstantBuffers(uint StartSlot, uint NumBuffers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

    [PreserveSig]
    void CSSetShaderResources(uint StartSlot, uint NumViews, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

    [PreserveSig]
    unsafe void CSSetUnorderedAccessViews(uint StartSlot, uint NumUAVs, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11UnorderedAccessView[]? ppUnorderedAccessViews, [Optional] uint* pUAVInitialCounts);

    [PreserveSig]
    void CSSetShader([Optional] ID3D11ComputeShader? pComputeShader, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, uint NumClassInstances);

    [PreserveSig]
    void CSSetSamplers(uint StartSlot, uint NumSamplers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

    [PreserveSig]
    void CSSetConstantBuffers(uint StartSlot, uint NumBuffers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

    [PreserveSig]
    void VSGetConstantBuffers(uint StartSlot, uint NumBuffers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

    [PreserveSig]
    void PSGetShaderResources(uint StartSlot, uint NumViews, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

    [PreserveSig]
    unsafe void PSGetShader(out ID3D11PixelShader ppPixelShader, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, [Optional] uint* pNumClassInstances);

    [PreserveSig]
    void PSGetSamplers(uint StartSlot, uint NumSamplers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

    [PreserveSig]
    unsafe void VSGetShader(out ID3D11VertexShader ppVertexShader, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, [Optional] uint* pNumClassInstances);

    [PreserveSig]
    void PSGetConstantBuffers(uint StartSlot, uint NumBuffers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

    [PreserveSig]
    void IAGetInputLayout(out ID3D11InputLayout ppInputLayout);

    [PreserveSig]
    unsafe void IAGetVertexBuffers(uint StartSlot, uint NumBuffers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppVertexBuffers, [Optional] uint* pStrides, [Optional] uint* pOffsets);

    [PreserveSig]
    unsafe void IAGetIndexBuffer([Optional] ID3D11Buffer_unmanaged** pIndexBuffer, [Optional] DXGI_FORMAT* Format, [Optional] uint* Offset);

    [PreserveSig]
    void GSGetConstantBuffers(uint StartSlot, uint NumBuffers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

    [PreserveSig]
    unsafe void GSGetShader(out ID3D11GeometryShader ppGeometryShader, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, [Optional] uint* pNumClassInstances);

    [PreserveSig]
    unsafe void IAGetPrimitiveTopology(D3D_PRIMITIVE_TOPOLOGY* pTopology);

    [PreserveSig]
    void VSGetShaderResources(uint StartSlot, uint NumViews, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

    [PreserveSig]
    void VSGetSamplers(uint StartSlot, uint NumSamplers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

    [PreserveSig]
    unsafe void GetPredication([Optional] ID3D11Predicate_unmanaged** ppPredicate, [Optional] BOOL* pPredicateValue);

    [PreserveSig]
    void GSGetShaderResources(uint StartSlot, uint NumViews, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

    [PreserveSig]
    void GSGetSamplers(uint StartSlot, uint NumSamplers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

    [PreserveSig]
    unsafe void OMGetRenderTargets(uint NumViews, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] ID3D11RenderTargetView[]? ppRenderTargetViews, [Optional] ID3D11DepthStencilView_unmanaged** ppDepthStencilView);

    [PreserveSig]
    unsafe void OMGetRenderTargetsAndUnorderedAccessViews(uint NumRTVs, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] ID3D11RenderTargetView[]? ppRenderTargetViews, [Optional] ID3D11DepthStencilView_unmanaged** ppDepthStencilView, uint UAVStartSlot, uint NumUAVs, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] ID3D11UnorderedAccessView[]? ppUnorderedAccessViews);

    [PreserveSig]
    unsafe void OMGetBlendState([Optional] ID3D11BlendState_unmanaged** ppBlendState, [Optional] float* BlendFactor, [Optional] uint* pSampleMask);

    [PreserveSig]
    unsafe void OMGetDepthStencilState([Optional] ID3D11DepthStencilState_unmanaged** ppDepthStencilState, [Optional] uint* pStencilRef);

    [PreserveSig]
    void SOGetTargets(uint NumBuffers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] ID3D11Buffer[]? ppSOTargets);

    [PreserveSig]
    void RSGetState(out ID3D11RasterizerState ppRasterizerState);

    [PreserveSig]
    unsafe void RSGetViewports(ref uint pNumViewports, [Optional] D3D11_VIEWPORT* pViewports);

    [PreserveSig]
    unsafe void RSGetScissorRects(ref uint pNumRects, [Optional] RECT* pRects);

    [PreserveSig]
    void HSGetShaderResources(uint StartSlot, uint NumViews, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

    [PreserveSig]
    unsafe void HSGetShader(out ID3D11HullShader ppHullShader, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, [Optional] uint* pNumClassInstances);

    [PreserveSig]
    void HSGetSamplers(uint StartSlot, uint NumSamplers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

    [PreserveSig]
    void HSGetConstantBuffers(uint StartSlot, uint NumBuffers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

    [PreserveSig]
    void DSGetShaderResources(uint StartSlot, uint NumViews, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

    [PreserveSig]
    unsafe void DSGetShader(out ID3D11DomainShader ppDomainShader, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, [Optional] uint* pNumClassInstances);

    [PreserveSig]
    void DSGetSamplers(uint StartSlot, uint NumSamplers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

    [PreserveSig]
    void DSGetConstantBuffers(uint StartSlot, uint NumBuffers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

    [PreserveSig]
    void CSGetShaderResources(uint StartSlot, uint NumViews, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

    [PreserveSig]
    void CSGetUnorderedAccessViews(uint StartSlot, uint NumUAVs, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11UnorderedAccessView[]? ppUnorderedAccessViews);

    [PreserveSig]
    unsafe void CSGetShader(out ID3D11ComputeShader ppComputeShader, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, [Optional] uint* pNumClassInstances);

    [PreserveSig]
    void CSGetSamplers(uint StartSlot, uint NumSamplers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

    [PreserveSig]
    void CSGetConstantBuffers(uint StartSlot, uint NumBuffers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

    [PreserveSig]
    void ClearState();

    [PreserveSig]
    void Flush();

    [PreserveSig]
    D3D11_DEVICE_CONTEXT_TYPE GetType();

    [PreserveSig]
    uint GetContextFlags();

    unsafe void FinishCommandList(BOOL RestoreDeferredContextState, [Optional] ID3D11CommandList_unmanaged** ppCommandList);

    [PreserveSig]
    unsafe void CopySubresourceRegion1(ID3D11Resource pDstResource, uint DstSubresource, uint DstX, uint DstY, uint DstZ, ID3D11Resource pSrcResource, uint SrcSubresource, [Optional] D3D11_BOX* pSrcBox, uint CopyFlags);

    [PreserveSig]
    unsafe void UpdateSubresource1(ID3D11Resource pDstResource, uint DstSubresource, [Optional] D3D11_BOX* pDstBox, void* pSrcData, uint SrcRowPitch, uint SrcDepthPitch, uint CopyFlags);

    [PreserveSig]
    void DiscardResource(ID3D11Resource pResource);

    [PreserveSig]
    void DiscardView(ID3D11View pResourceView);

    [PreserveSig]
    unsafe void VSSetConstantBuffers1(uint StartSlot, uint NumBuffers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers, [Optional] uint* pFirstConstant, [Optional] uint* pNumConstants);

    [PreserveSig]
    unsafe void HSSetConstantBuffers1(uint StartSlot, uint NumBuffers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers, [Optional] uint* pFirstConstant, [Optional] uint* pNumConstants);

    [PreserveSig]
    unsafe void DSSetConstantBuffers1(uint StartSlot, uint NumBuffers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers, [Optional] uint* pFirstConstant, [Optional] uint* pNumConstants);

    [PreserveSig]
    unsafe void GSSetConstantBuffers1(uint StartSlot, uint NumBuffers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers, [Optional] uint* pFirstConstant, [Optional] uint* pNumConstants);

    [PreserveSig]
    unsafe void PSSetConstantBuffers1(uint StartSlot, uint NumBuffers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers, [Optional] uint* pFirstConstant, [Optional] uint* pNumConstants);

    [PreserveSig]
    unsafe void CSSetConstantBuffers1(uint StartSlot, uint NumBuffers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers, [Optional] uint* pFirstConstant, [Optional] uint* pNumConstants);

    [PreserveSig]
    unsafe void VSGetConstantBuffers1(uint StartSlot, uint NumBuffers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers, [Optional] uint* pFirstConstant, [Optional] uint* pNumConstants);

    [PreserveSig]
    unsafe void HSGetConstantBuffers1(uint StartSlot, uint NumBuffers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers, [Optional] uint* pFirstConstant, [Optional] uint* pNumConstants);

    [PreserveSig]
    unsafe void DSGetConstantBuffers1(uint StartSlot, uint NumBuffers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers, [Optional] uint* pFirstConstant, [Optional] uint* pNumConstants);

    [PreserveSig]
    unsafe void GSGetConstantBuffers1(uint StartSlot, uint NumBuffers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers, [Optional] uint* pFirstConstant, [Optional] uint* pNumConstants);

    [PreserveSig]
    unsafe void PSGetConstantBuffers1(uint StartSlot, uint NumBuffers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers, [Optional] uint* pFirstConstant, [Optional] uint* pNumConstants);

    [PreserveSig]
    unsafe void CSGetConstantBuffers1(uint StartSlot, uint NumBuffers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers, [Optional] uint* pFirstConstant, [Optional] uint* pNumConstants);

    [PreserveSig]
    unsafe void SwapDeviceContextState(ID3DDeviceContextState pState, [Optional] ID3DDeviceContextState_unmanaged** ppPreviousState);

    [PreserveSig]
    unsafe void ClearView(ID3D11View pView, [MarshalAs(UnmanagedType.LPArray, SizeConst = 4)] float[] Color, [Optional] RECT* pRect, uint NumRects);

    [PreserveSig]
    unsafe void DiscardView1(ID3D11View pResourceView, [Optional] RECT* pRects, uint NumRects);

    unsafe void UpdateTileMappings(ID3D11Resource pTiledResource, uint NumTiledResourceRegions, [Optional] D3D11_TILED_RESOURCE_COORDINATE* pTiledResourceRegionStartCoordinates, [Optional] D3D11_TILE_REGION_SIZE* pTiledResourceRegionSizes, [Optional] ID3D11Buffer? pTilePool, uint NumRanges, [Optional] uint* pRangeFlags, [Optional] uint* pTilePoolStartOffsets, [Optional] uint* pRangeTileCounts, uint Flags);

    unsafe void CopyTileMappings(ID3D11Resource pDestTiledResource, D3D11_TILED_RESOURCE_COORDINATE* pDestRegionStartCoordinate, ID3D11Resource pSourceTiledResource, D3D11_TILED_RESOURCE_COORDINATE* pSourceRegionStartCoordinate, D3D11_TILE_REGION_SIZE* pTileRegionSize, uint Flags);

    [PreserveSig]
    unsafe void CopyTiles(ID3D11Resource pTiledResource, D3D11_TILED_RESOURCE_COORDINATE* pTileRegionStartCoordinate, D3D11_TILE_REGION_SIZE* pTileRegionSize, ID3D11Buffer pBuffer, ulong BufferStartOffsetInBytes, uint Flags);

    [PreserveSig]
    unsafe void UpdateTiles(ID3D11Resource pDestTiledResource, D3D11_TILED_RESOURCE_COORDINATE* pDestTileRegionStartCoordinate, D3D11_TILE_REGION_SIZE* pDestTileRegionSize, void* pSourceTileData, uint Flags);

    void ResizeTilePool(ID3D11Buffer pTilePool, ulong NewSizeInBytes);

    [PreserveSig]
    void TiledResourceBarrier([Optional] ID3D11DeviceChild? pTiledResourceOrViewAccessBeforeBarrier, [Optional] ID3D11DeviceChild? pTiledResourceOrViewAccessAfterBarrier);

    [PreserveSig]
    BOOL IsAnnotationEnabled();

    [PreserveSig]
    void SetMarkerInt(PCWSTR pLabel, int Data);

    [PreserveSig]
    void BeginEventInt(PCWSTR pLabel, int Data);

    [PreserveSig]
    void EndEvent();

    [PreserveSig]
    void Flush1(D3D11_CONTEXT_TYPE ContextType, [Optional] HANDLE hEvent);

    [PreserveSig]
    void SetHardwareProtectionState(BOOL HwProtectionEnable);

    [PreserveSig]
    unsafe void GetHardwareProtectionState(BOOL* pHwProtectionEnable);
}
