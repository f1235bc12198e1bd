using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;

namespace Windows.Win32.Graphics.Direct3D11;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
[SupportedOSPlatform("windows8.1")]
[ComImport]
[Guid("420D5B32-B90C-4DA4-BEF0-359F6A24A83A")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ID3D11DeviceContext2 : ID3D11DeviceContext1, ID3D11DeviceContext, ID3D11DeviceChild
{
	[PreserveSig]
	new void GetDevice(out ID3D11Device ppDevice);

	new unsafe void GetPrivateData(Guid* guid, ref global::System.UInt32 pDataSize, [Optional] void* pData);

	new unsafe void SetPrivateData(Guid* guid, global::System.UInt32 DataSize, [Optional] void* pData);

	new unsafe void SetPrivateDataInterface(Guid* guid, [Optional, MarshalAs(UnmanagedType.IUnknown)] object? pData);

	[PreserveSig]
	new void VSSetConstantBuffers(global::System.UInt32 StartSlot, global::System.UInt32 NumBuffers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

	[PreserveSig]
	new void PSSetShaderResources(global::System.UInt32 StartSlot, global::System.UInt32 NumViews, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

	[PreserveSig]
	new void PSSetShader([Optional] ID3D11PixelShader? pPixelShader, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, global::System.UInt32 NumClassInstances);

	[PreserveSig]
	new void PSSetSamplers(global::System.UInt32 StartSlot, global::System.UInt32 NumSamplers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

	[PreserveSig]
	new void VSSetShader([Optional] ID3D11VertexShader? pVertexShader, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, global::System.UInt32 NumClassInstances);

	[PreserveSig]
	new void DrawIndexed(global::System.UInt32 IndexCount, global::System.UInt32 StartIndexLocation, int BaseVertexLocation);

	[PreserveSig]
	new void Draw(global::System.UInt32 VertexCount, global::System.UInt32 StartVertexLocation);

	new unsafe void Map([In] ID3D11Resource pResource, global::System.UInt32 Subresource, D3D11_MAP MapType, global::System.UInt32 MapFlags, [Optional] D3D11_MAPPED_SUBRESOURCE* pMappedResource);

	[PreserveSig]
	new void Unmap([In] ID3D11Resource pResource, global::System.UInt32 Subresource);

	[PreserveSig]
	new void PSSetConstantBuffers(global::System.UInt32 StartSlot, global::System.UInt32 NumBuffers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

	[PreserveSig]
	new void IASetInputLayout([Optional] ID3D11InputLayout? pInputLayout);

	[PreserveSig]
	new unsafe void IASetVertexBuffers(global::System.UInt32 StartSlot, global::System.UInt32 NumBuffers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppVertexBuffers, [Optional] global::System.UInt32* pStrides, [Optional] global::System.UInt32* pOffsets);

	[PreserveSig]
	new void IASetIndexBuffer([Optional] ID3D11Buffer? pIndexBuffer, Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT Format, global::System.UInt32 Offset);

	[PreserveSig]
	new void DrawIndexedInstanced(global::System.UInt32 IndexCountPerInstance, global::System.UInt32 InstanceCount, global::System.UInt32 StartIndexLocation, int BaseVertexLocation, global::System.UInt32 StartInstanceLocation);

	[PreserveSig]
	new void DrawInstanced(global::System.UInt32 VertexCountPerInstance, global::System.UInt32 InstanceCount, global::System.UInt32 StartVertexLocation, global::System.UInt32 StartInstanceLocation);

	[PreserveSig]
	new void GSSetConstantBuffers(global::System.UInt32 StartSlot, global::System.UInt32 NumBuffers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

	[PreserveSig]
	new void GSSetShader([Optional] ID3D11GeometryShader? pShader, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, global::System.UInt32 NumClassInstances);

	[PreserveSig]
	new void IASetPrimitiveTopology(Windows.Win32.Graphics.Direct3D.D3D_PRIMITIVE_TOPOLOGY Topology);

	[PreserveSig]
	new void VSSetShaderResources(global::System.UInt32 StartSlot, global::System.UInt32 NumViews, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

	[PreserveSig]
	new void VSSetSamplers(global::System.UInt32 StartSlot, global::System.UInt32 NumSamplers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

	[PreserveSig]
	new void Begin([In] ID3D11Asynchronous pAsync);

	[PreserveSig]
	new void End([In] ID3D11Asynchronous pAsync);

	new unsafe void GetData([In] ID3D11Asynchronous pAsync, [Optional] void* pData, global::System.UInt32 DataSize, global::System.UInt32 GetDataFlags);

	[PreserveSig]
	new void SetPredication([Optional] ID3D11Predicate? pPredicate, Windows.Win32.Foundation.BOOL PredicateValue);

	[PreserveSig]
	new void GSSetShaderResources(global::System.UInt32 StartSlot, global::System.UInt32 NumViews, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

	[PreserveSig]
	new void GSSetSamplers(global::System.UInt32 StartSlot, global::System.UInt32 NumSamplers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

	[PreserveSig]
	new void OMSetRenderTargets(global::System.UInt32 NumViews, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] ID3D11RenderTargetView[]? ppRenderTargetViews, [Optional] ID3D11DepthStencilView? pDepthStencilView);

	[PreserveSig]
	new unsafe void OMSetRenderTargetsAndUnorderedAccessViews(global::System.UInt32 NumRTVs, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] ID3D11RenderTargetView[]? ppRenderTargetViews, [Optional] ID3D11DepthStencilView? pDepthStencilView, global::System.UInt32 UAVStartSlot, global::System.UInt32 NumUAVs, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] ID3D11UnorderedAccessView[]? ppUnorderedAccessViews, [Optional] global::System.UInt32* pUAVInitialCounts);

	[PreserveSig]
	new unsafe void OMSetBlendState([Optional] ID3D11BlendState? pBlendState, [Optional] float* BlendFactor, global::System.UInt32 SampleMask);

	[PreserveSig]
	new void OMSetDepthStencilState([Optional] ID3D11DepthStencilState? pDepthStencilState, global::System.UInt32 StencilRef);

	[PreserveSig]
	new unsafe void SOSetTargets(global::System.UInt32 NumBuffers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] ID3D11Buffer[]? ppSOTargets, [Optional] global::System.UInt32* pOffsets);

	[PreserveSig]
	new void DrawAuto();

	[PreserveSig]
	new void DrawIndexedInstancedIndirect([In] ID3D11Buffer pBufferForArgs, global::System.UInt32 AlignedByteOffsetForArgs);

	[PreserveSig]
	new void DrawInstancedIndirect([In] ID3D11Buffer pBufferForArgs, global::System.UInt32 AlignedByteOffsetForArgs);

	[PreserveSig]
	new void Dispatch(global::System.UInt32 ThreadGroupCountX, global::System.UInt32 ThreadGroupCountY, global::System.UInt32 ThreadGroupCountZ);

	[PreserveSig]
	new void DispatchIndirect([In] ID3D11Buffer pBufferForArgs, global::System.UInt32 AlignedByteOffsetForArgs);

	[PreserveSig]
	new void RSSetState([Optional] ID3D11RasterizerState? pRasterizerState);

	[PreserveSig]
	new unsafe void RSSetViewports(global::System.UInt32 NumViewports, [Optional] D3D11_VIEWPORT* pViewports);

	[PreserveSig]
	new unsafe void RSSetScissorRects(global::System.UInt32 NumRects, [Optional] Windows.Win32.Foundation.RECT* pRects);

	[PreserveSig]
	new unsafe void CopySubresourceRegion([In] ID3D11Resource pDstResource, global::System.UInt32 DstSubresource, global::System.UInt32 DstX, global::System.UInt32 DstY, global::System.UInt32 DstZ, [In] ID3D11Resource pSrcResource, global::System.UInt32 SrcSubresource, [Optional] D3D11_BOX* pSrcBox);

	[PreserveSig]
	new void CopyResource([In] ID3D11Resource pDstResource, [In] ID3D11Resource pSrcResource);

	[PreserveSig]
	new unsafe void UpdateSubresource([In] ID3D11Resource pDstResource, global::System.UInt32 DstSubresource, [Optional] D3D11_BOX* pDstBox, void* pSrcData, global::System.UInt32 SrcRowPitch, global::System.UInt32 SrcDepthPitch);

	[PreserveSig]
	new void CopyStructureCount([In] ID3D11Buffer pDstBuffer, global::System.UInt32 DstAlignedByteOffset, [In] ID3D11UnorderedAccessView pSrcView);

	[PreserveSig]
	new void ClearRenderTargetView([In] ID3D11RenderTargetView pRenderTargetView, [MarshalAs(UnmanagedType.LPArray, SizeConst = 4)] float[] ColorRGBA);

	[PreserveSig]
	new void ClearUnorderedAccessViewUint([In] ID3D11UnorderedAccessView pUnorderedAccessView, [MarshalAs(UnmanagedType.LPArray, SizeConst = 4)] uint[] Values);

	[PreserveSig]
	new void ClearUnorderedAccessViewFloat([In] ID3D11UnorderedAccessView pUnorderedAccessView, [MarshalAs(UnmanagedType.LPArray, SizeConst = 4)] float[] Values);

	[PreserveSig]
	new void ClearDepthStencilView([In] ID3D11DepthStencilView pDepthStencilView, global::System.UInt32 ClearFlags, float Depth, byte Stencil);

	[PreserveSig]
	new void GenerateMips([In] ID3D11ShaderResourceView pShaderResourceView);

	[PreserveSig]
	new void SetResourceMinLOD([In] ID3D11Resource pResource, float MinLOD);

	[PreserveSig]
	new float GetResourceMinLOD([In] ID3D11Resource pResource);

	[PreserveSig]
	new void ResolveSubresource([In] ID3D11Resource pDstResource, global::System.UInt32 DstSubresource, [In] ID3D11Resource pSrcResource, global::System.UInt32 SrcSubresource, Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT Format);

	[PreserveSig]
	new void ExecuteCommandList([In] ID3D11CommandList pCommandList, Windows.Win32.Foundation.BOOL RestoreContextState);

	[PreserveSig]
	new void HSSetShaderResources(global::System.UInt32 StartSlot, global::System.UInt32 NumViews, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

	[PreserveSig]
	new void HSSetShader([Optional] ID3D11HullShader? pHullShader, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, global::System.UInt32 NumClassInstances);

	[PreserveSig]
	new void HSSetSamplers(global::System.UInt32 StartSlot, global::System.UInt32 NumSamplers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

	[PreserveSig]
	new void HSSetConstantBuffers(global::System.UInt32 StartSlot, global::System.UInt32 NumBuffers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

	[PreserveSig]
	new void DSSetShaderResources(global::System.UInt32 StartSlot, global::System.UInt32 NumViews, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

	[PreserveSig]
	new void DSSetShader([Optional] ID3D11DomainShader? pDomainShader, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, global::System.UInt32 NumClassInstances);

	[PreserveSig]
	new void DSSetSamplers(global::System.UInt32 StartSlot, global::System.UInt32 NumSamplers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

	[PreserveSig]
	new void DSSetConstantBuffers(global::System.UInt32 StartSlot, global::System.UInt32 NumBuffers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

	[PreserveSig]
	new void CSSetShaderResources(global::System.UInt32 StartSlot, global::System.UInt32 NumViews, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

	[PreserveSig]
	new unsafe void CSSetUnorderedAccessViews(global::System.UInt32 StartSlot, global::System.UInt32 NumUAVs, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11UnorderedAccessView[]? ppUnorderedAccessViews, [Optional] global::System.UInt32* pUAVInitialCounts);

	[PreserveSig]
	new void CSSetShader([Optional] ID3D11ComputeShader? pComputeShader, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, global::System.UInt32 NumClassInstances);

	[PreserveSig]
	new void CSSetSamplers(global::System.UInt32 StartSlot, global::System.UInt32 NumSamplers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

	[PreserveSig]
	new void CSSetConstantBuffers(global::System.UInt32 StartSlot, global::System.UInt32 NumBuffers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

	[PreserveSig]
	new void VSGetConstantBuffers(global::System.UInt32 StartSlot, global::System.UInt32 NumBuffers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

	[PreserveSig]
	new void PSGetShaderResources(global::System.UInt32 StartSlot, global::System.UInt32 NumViews, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

	[PreserveSig]
	new unsafe void PSGetShader(out ID3D11PixelShader ppPixelShader, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, [Optional] global::System.UInt32* pNumClassInstances);

	[PreserveSig]
	new void PSGetSamplers(global::System.UInt32 StartSlot, global::System.UInt32 NumSamplers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

	[PreserveSig]
	new unsafe void VSGetShader(out ID3D11VertexShader ppVertexShader, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, [Optional] global::System.UInt32* pNumClassInstances);

	[PreserveSig]
	new void PSGetConstantBuffers(global::System.UInt32 StartSlot, global::System.UInt32 NumBuffers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

	[PreserveSig]
	new void IAGetInputLayout(out ID3D11InputLayout ppInputLayout);

	[PreserveSig]
	new unsafe void IAGetVertexBuffers(global::System.UInt32 StartSlot, global::System.UInt32 NumBuffers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppVertexBuffers, [Optional] global::System.UInt32* pStrides, [Optional] global::System.UInt32* pOffsets);

	[PreserveSig]
	new unsafe void IAGetIndexBuffer([Optional] ID3D11Buffer_unmanaged** pIndexBuffer, [Optional] Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT* Format, [Optional] global::System.UInt32* Offset);

	[PreserveSig]
	new void GSGetConstantBuffers(global::System.UInt32 StartSlot, global::System.UInt32 NumBuffers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

	[PreserveSig]
	new unsafe void GSGetShader(out ID3D11GeometryShader ppGeometryShader, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, [Optional] global::System.UInt32* pNumClassInstances);

	[PreserveSig]
	new unsafe void IAGetPrimitiveTopology(Windows.Win32.Graphics.Direct3D.D3D_PRIMITIVE_TOPOLOGY* pTopology);

	[PreserveSig]
	new void VSGetShaderResources(global::System.UInt32 StartSlot, global::System.UInt32 NumViews, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

	[PreserveSig]
	new void VSGetSamplers(global::System.UInt32 StartSlot, global::System.UInt32 NumSamplers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

	[PreserveSig]
	new unsafe void GetPredication([Optional] ID3D11Predicate_unmanaged** ppPredicate, [Optional] Windows.Win32.Foundation.BOOL* pPredicateValue);

	[PreserveSig]
	new void GSGetShaderResources(global::System.UInt32 StartSlot, global::System.UInt32 NumViews, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

	[PreserveSig]
	new void GSGetSamplers(global::System.UInt32 StartSlot, global::System.UInt32 NumSamplers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

	[PreserveSig]
	new unsafe void OMGetRenderTargets(global::System.UInt32 NumViews, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] ID3D11RenderTargetView[]? ppRenderTargetViews, [Optional] ID3D11DepthStencilView_unmanaged** ppDepthStencilView);

	[PreserveSig]
	new unsafe void OMGetRenderTargetsAndUnorderedAccessViews(global::System.UInt32 NumRTVs, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] ID3D11RenderTargetView[]? ppRenderTargetViews, [Optional] ID3D11DepthStencilView_unmanaged** ppDepthStencilView, global::System.UInt32 UAVStartSlot, global::System.UInt32 NumUAVs, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] ID3D11UnorderedAccessView[]? ppUnorderedAccessViews);

	[PreserveSig]
	new unsafe void OMGetBlendState([Optional] ID3D11BlendState_unmanaged** ppBlendState, [Optional] float* BlendFactor, [Optional] global::System.UInt32* pSampleMask);

	[PreserveSig]
	new unsafe void OMGetDepthStencilState([Optional] ID3D11DepthStencilState_unmanaged** ppDepthStencilState, [Optional] global::System.UInt32* pStencilRef);

	[PreserveSig]
	new void SOGetTargets(global::System.UInt32 NumBuffers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] ID3D11Buffer[]? ppSOTargets);

	[PreserveSig]
	new void RSGetState(out ID3D11RasterizerState ppRasterizerState);

	[PreserveSig]
	new unsafe void RSGetViewports(ref global::System.UInt32 pNumViewports, [Optional] D3D11_VIEWPORT* pViewports);

	[PreserveSig]
	new unsafe void RSGetScissorRects(ref global::System.UInt32 pNumRects, [Optional] Windows.Win32.Foundation.RECT* pRects);

	[PreserveSig]
	new void HSGetShaderResources(global::System.UInt32 StartSlot, global::System.UInt32 NumViews, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

	[PreserveSig]
	new unsafe void HSGetShader(out ID3D11HullShader ppHullShader, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, [Optional] global::System.UInt32* pNumClassInstances);

	[PreserveSig]
	new void HSGetSamplers(global::System.UInt32 StartSlot, global::System.UInt32 NumSamplers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

	[PreserveSig]
	new void HSGetConstantBuffers(global::System.UInt32 StartSlot, global::System.UInt32 NumBuffers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

	[PreserveSig]
	new void DSGetShaderResources(global::System.UInt32 StartSlot, global::System.UInt32 NumViews, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

	[PreserveSig]
	new unsafe void DSGetShader(out ID3D11DomainShader ppDomainShader, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, [Optional] global::System.UInt32* pNumClassInstances);

	[PreserveSig]
	new void DSGetSamplers(global::System.UInt32 StartSlot, global::System.UInt32 NumSamplers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

	[PreserveSig]
	new void DSGetConstantBuffers(global::System.UInt32 StartSlot, global::System.UInt32 NumBuffers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

	[PreserveSig]
	new void CSGetShaderResources(global::System.UInt32 StartSlot, global::System.UInt32 NumViews, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

	[PreserveSig]
	new void CSGetUnorderedAccessViews(global::System.UInt32 StartSlot, global::System.UInt32 NumUAVs, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11UnorderedAccessView[]? ppUnorderedAccessViews);

	[PreserveSig]
	new unsafe void CSGetShader(out ID3D11ComputeShader ppComputeShader, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, [Optional] global::System.UInt32* pNumClassInstances);

	[PreserveSig]
	new void CSGetSamplers(global::System.UInt32 StartSlot, global::System.UInt32 NumSamplers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

	[PreserveSig]
	new void CSGetConstantBuffers(global::System.UInt32 StartSlot, global::System.UInt32 NumBuffers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

	[PreserveSig]
	new void ClearState();

	[PreserveSig]
	new void Flush();

	[PreserveSig]
	new D3D11_DEVICE_CONTEXT_TYPE GetType();

	[PreserveSig]
	new global::System.UInt32 GetContextFlags();

	new unsafe void FinishCommandList(Windows.Win32.Foundation.BOOL RestoreDeferredContextState, [Optional] ID3D11CommandList_unmanaged** ppCommandList);

	// 1.1

	[PreserveSig]
	public new unsafe void CopySubresourceRegion1([In]ID3D11Resource pDstResource, uint DstSubresource, uint DstX,
		uint DstY, uint DstZ, [In]ID3D11Resource pSrcResource, uint SrcSubresource,
		[Optional] D3D11_BOX* pSrcBox, uint CopyFlags);

	[PreserveSig]
	public new unsafe void UpdateSubresource1([In]ID3D11Resource pDstResource, uint DstSubresource,
		[Optional] D3D11_BOX* pDstBox, void* pSrcData, uint SrcRowPitch,
		uint SrcDepthPitch, uint CopyFlags);

	[PreserveSig]
	public new void DiscardResource([In]ID3D11Resource pResource);

	[PreserveSig]
	public new void DiscardView([In]ID3D11View pResourceView);

	[PreserveSig]
	public new unsafe void VSSetConstantBuffers1(uint StartSlot, uint NumBuffers,
		[Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers,
		[Optional] uint* pFirstConstant, [Optional] uint* pNumConstants);

	[PreserveSig]
	public new unsafe void HSSetConstantBuffers1(uint StartSlot, uint NumBuffers,
		[Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers,
		[Optional] uint* pFirstConstant, [Optional] uint* pNumConstants);

	[PreserveSig]
	public new unsafe void DSSetConstantBuffers1(uint StartSlot, uint NumBuffers,
		[Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers,
		[Optional] uint* pFirstConstant, [Optional] uint* pNumConstants);

	[PreserveSig]
	public new unsafe void GSSetConstantBuffers1(uint StartSlot, uint NumBuffers,
		[Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers,
		[Optional] uint* pFirstConstant, [Optional] uint* pNumConstants);

	[PreserveSig]
	public new unsafe void PSSetConstantBuffers1(uint StartSlot, uint NumBuffers,
		[Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers,
		[Optional] uint* pFirstConstant, [Optional] uint* pNumConstants);

	[PreserveSig]
	public new unsafe void CSSetConstantBuffers1(uint StartSlot, uint NumBuffers,
		[Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers,
		[Optional] uint* pFirstConstant, [Optional] uint* pNumConstants);

	[PreserveSig]
	public new unsafe void VSGetConstantBuffers1(uint StartSlot, uint NumBuffers,
		[Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
		ID3D11Buffer[]? ppConstantBuffers, [Optional] uint* pFirstConstant, [Optional] uint* pNumConstants);

	[PreserveSig]
	public new unsafe void HSGetConstantBuffers1(uint StartSlot, uint NumBuffers,
		[Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
		ID3D11Buffer[]? ppConstantBuffers, [Optional] uint* pFirstConstant, [Optional] uint* pNumConstants);

	[PreserveSig]
	public new unsafe void DSGetConstantBuffers1(uint StartSlot, uint NumBuffers,
		[Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
		ID3D11Buffer[]? ppConstantBuffers, [Optional] uint* pFirstConstant, [Optional] uint* pNumConstants);

	[PreserveSig]
	public new unsafe void GSGetConstantBuffers1(uint StartSlot, uint NumBuffers,
		[Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
		ID3D11Buffer[]? ppConstantBuffers, [Optional] uint* pFirstConstant, [Optional] uint* pNumConstants);

	[PreserveSig]
	public new unsafe void PSGetConstantBuffers1(uint StartSlot, uint NumBuffers,
		[Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
		ID3D11Buffer[]? ppConstantBuffers, [Optional] uint* pFirstConstant, [Optional] uint* pNumConstants);

	[PreserveSig]
	public new unsafe void CSGetConstantBuffers1(uint StartSlot, uint NumBuffers,
		[Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
		ID3D11Buffer[]? ppConstantBuffers, [Optional] uint* pFirstConstant, [Optional] uint* pNumConstants);

	[PreserveSig]
	public new unsafe void SwapDeviceContextState(ID3DDeviceContextState pState,
		[Optional] ID3DDeviceContextState_unmanaged** ppPreviousState);

	[PreserveSig]
	public new unsafe void ClearView(ID3D11View pView,
		[MarshalAs(UnmanagedType.LPArray, SizeConst = 4)]
		float[] Color, [Optional] RECT* pRect, uint NumRects);

	[PreserveSig]
	public new unsafe void DiscardView1([In]ID3D11View pResourceView, [Optional] RECT* pRects, uint NumRects);

	// 11.2
	public unsafe void UpdateTileMappings([In] ID3D11Resource pTiledResource,
		uint NumTiledResourceRegions, [Optional] D3D11_TILED_RESOURCE_COORDINATE* pTiledResourceRegionStartCoordinates,
		[Optional] D3D11_TILE_REGION_SIZE* pTiledResourceRegionSizes, [Optional] ID3D11Buffer? pTilePool, uint NumRanges,
		[Optional] uint* pRangeFlags, [Optional] uint* pTilePoolStartOffsets, [Optional] uint* pRangeTileCounts,
		uint Flags);

	public unsafe void CopyTileMappings(ID3D11Resource pDestTiledResource,
		D3D11_TILED_RESOURCE_COORDINATE* pDestRegionStartCoordinate, ID3D11Resource pSourceTiledResource,
		D3D11_TILED_RESOURCE_COORDINATE* pSourceRegionStartCoordinate, D3D11_TILE_REGION_SIZE* pTileRegionSize,
		uint Flags);

	[PreserveSig]
	public unsafe void CopyTiles([In] ID3D11Resource pTiledResource, [In] D3D11_TILED_RESOURCE_COORDINATE* pTileRegionStartCoordinate,
		[In] D3D11_TILE_REGION_SIZE* pTileRegionSize, ID3D11Buffer pBuffer, ulong BufferStartOffsetInBytes, uint Flags);

	[PreserveSig]
	public unsafe void UpdateTiles([In] ID3D11Resource pDestTiledResource,
		[In] D3D11_TILED_RESOURCE_COORDINATE* pDestTileRegionStartCoordinate,
		[In] D3D11_TILE_REGION_SIZE* pDestTileRegionSize, void* pSourceTileData, uint Flags);

	public void ResizeTilePool([In] ID3D11Buffer pTilePool, ulong NewSizeInBytes);

	[PreserveSig]
	public void TiledResourceBarrier([Optional] ID3D11DeviceChild? pTiledResourceOrViewAccessBeforeBarrier,
		[Optional] ID3D11DeviceChild? pTiledResourceOrViewAccessAfterBarrier);

	[PreserveSig]
	public BOOL IsAnnotationEnabled();

	[PreserveSig]
	public void SetMarkerInt(PCWSTR pLabel, [MarshalAs(UnmanagedType.I4)] int Data);

	[PreserveSig]
	public void BeginEventInt(PCWSTR pLabel, [MarshalAs(UnmanagedType.I4)] int Data);

	[PreserveSig]
	public void EndEvent();
}
