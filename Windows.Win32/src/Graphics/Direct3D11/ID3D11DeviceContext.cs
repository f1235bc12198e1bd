using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;

namespace Windows.Win32.Graphics.Direct3D11;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
[SupportedOSPlatform("windows6.1")]
[ComImport]
[Guid("C0BFA96C-E089-44FB-8EAF-26F8796190DA")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ID3D11DeviceContext : ID3D11DeviceChild
{
	[PreserveSig]
	new void GetDevice(out ID3D11Device ppDevice);

	new unsafe void GetPrivateData(Guid* guid, ref global::System.UInt32 pDataSize, [Optional] void* pData);

	new unsafe void SetPrivateData(Guid* guid, global::System.UInt32 DataSize, [Optional] void* pData);

	new unsafe void SetPrivateDataInterface(Guid* guid, [Optional, MarshalAs(UnmanagedType.IUnknown)] object? pData);

	[PreserveSig]
	void VSSetConstantBuffers(global::System.UInt32 StartSlot, global::System.UInt32 NumBuffers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

	[PreserveSig]
	void PSSetShaderResources(global::System.UInt32 StartSlot, global::System.UInt32 NumViews, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

	[PreserveSig]
	void PSSetShader([Optional] ID3D11PixelShader? pPixelShader, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, global::System.UInt32 NumClassInstances);

	[PreserveSig]
	void PSSetSamplers(global::System.UInt32 StartSlot, global::System.UInt32 NumSamplers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

	[PreserveSig]
	void VSSetShader([Optional] ID3D11VertexShader? pVertexShader, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, global::System.UInt32 NumClassInstances);

	[PreserveSig]
	void DrawIndexed(global::System.UInt32 IndexCount, global::System.UInt32 StartIndexLocation, int BaseVertexLocation);

	[PreserveSig]
	void Draw(global::System.UInt32 VertexCount, global::System.UInt32 StartVertexLocation);

	unsafe void Map([In] ID3D11Resource pResource, global::System.UInt32 Subresource, D3D11_MAP MapType, global::System.UInt32 MapFlags, [Optional] D3D11_MAPPED_SUBRESOURCE* pMappedResource);

	[PreserveSig]
	void Unmap([In] ID3D11Resource pResource, global::System.UInt32 Subresource);

	[PreserveSig]
	void PSSetConstantBuffers(global::System.UInt32 StartSlot, global::System.UInt32 NumBuffers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

	[PreserveSig]
	void IASetInputLayout([Optional] ID3D11InputLayout? pInputLayout);

	[PreserveSig]
	unsafe void IASetVertexBuffers(global::System.UInt32 StartSlot, global::System.UInt32 NumBuffers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppVertexBuffers, [Optional] global::System.UInt32* pStrides, [Optional] global::System.UInt32* pOffsets);

	[PreserveSig]
	void IASetIndexBuffer([Optional] ID3D11Buffer? pIndexBuffer, Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT Format, global::System.UInt32 Offset);

	[PreserveSig]
	void DrawIndexedInstanced(global::System.UInt32 IndexCountPerInstance, global::System.UInt32 InstanceCount, global::System.UInt32 StartIndexLocation, int BaseVertexLocation, global::System.UInt32 StartInstanceLocation);

	[PreserveSig]
	void DrawInstanced(global::System.UInt32 VertexCountPerInstance, global::System.UInt32 InstanceCount, global::System.UInt32 StartVertexLocation, global::System.UInt32 StartInstanceLocation);

	[PreserveSig]
	void GSSetConstantBuffers(global::System.UInt32 StartSlot, global::System.UInt32 NumBuffers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

	[PreserveSig]
	void GSSetShader([Optional] ID3D11GeometryShader? pShader, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, global::System.UInt32 NumClassInstances);

	[PreserveSig]
	void IASetPrimitiveTopology(Windows.Win32.Graphics.Direct3D.D3D_PRIMITIVE_TOPOLOGY Topology);

	[PreserveSig]
	void VSSetShaderResources(global::System.UInt32 StartSlot, global::System.UInt32 NumViews, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

	[PreserveSig]
	void VSSetSamplers(global::System.UInt32 StartSlot, global::System.UInt32 NumSamplers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

	[PreserveSig]
	void Begin([In] ID3D11Asynchronous pAsync);

	[PreserveSig]
	void End([In] ID3D11Asynchronous pAsync);

	unsafe void GetData([In] ID3D11Asynchronous pAsync, [Optional] void* pData, global::System.UInt32 DataSize, global::System.UInt32 GetDataFlags);

	[PreserveSig]
	void SetPredication([Optional] ID3D11Predicate? pPredicate, Windows.Win32.Foundation.BOOL PredicateValue);

	[PreserveSig]
	void GSSetShaderResources(global::System.UInt32 StartSlot, global::System.UInt32 NumViews, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

	[PreserveSig]
	void GSSetSamplers(global::System.UInt32 StartSlot, global::System.UInt32 NumSamplers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

	[PreserveSig]
	void OMSetRenderTargets(global::System.UInt32 NumViews, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] ID3D11RenderTargetView[]? ppRenderTargetViews, [Optional] ID3D11DepthStencilView? pDepthStencilView);

	[PreserveSig]
	unsafe void OMSetRenderTargetsAndUnorderedAccessViews(global::System.UInt32 NumRTVs, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] ID3D11RenderTargetView[]? ppRenderTargetViews, [Optional] ID3D11DepthStencilView? pDepthStencilView, global::System.UInt32 UAVStartSlot, global::System.UInt32 NumUAVs, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] ID3D11UnorderedAccessView[]? ppUnorderedAccessViews, [Optional] global::System.UInt32* pUAVInitialCounts);

	[PreserveSig]
	unsafe void OMSetBlendState([Optional] ID3D11BlendState? pBlendState, [Optional] float* BlendFactor, global::System.UInt32 SampleMask);

	[PreserveSig]
	void OMSetDepthStencilState([Optional] ID3D11DepthStencilState? pDepthStencilState, global::System.UInt32 StencilRef);

	[PreserveSig]
	unsafe void SOSetTargets(global::System.UInt32 NumBuffers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] ID3D11Buffer[]? ppSOTargets, [Optional] global::System.UInt32* pOffsets);

	[PreserveSig]
	void DrawAuto();

	[PreserveSig]
	void DrawIndexedInstancedIndirect([In] ID3D11Buffer pBufferForArgs, global::System.UInt32 AlignedByteOffsetForArgs);

	[PreserveSig]
	void DrawInstancedIndirect([In] ID3D11Buffer pBufferForArgs, global::System.UInt32 AlignedByteOffsetForArgs);

	[PreserveSig]
	void Dispatch(global::System.UInt32 ThreadGroupCountX, global::System.UInt32 ThreadGroupCountY, global::System.UInt32 ThreadGroupCountZ);

	[PreserveSig]
	void DispatchIndirect([In] ID3D11Buffer pBufferForArgs, global::System.UInt32 AlignedByteOffsetForArgs);

	[PreserveSig]
	void RSSetState([Optional] ID3D11RasterizerState? pRasterizerState);

	[PreserveSig]
	unsafe void RSSetViewports(global::System.UInt32 NumViewports, [Optional] D3D11_VIEWPORT* pViewports);

	[PreserveSig]
	unsafe void RSSetScissorRects(global::System.UInt32 NumRects, [Optional] Windows.Win32.Foundation.RECT* pRects);

	[PreserveSig]
	unsafe void CopySubresourceRegion([In] ID3D11Resource pDstResource, global::System.UInt32 DstSubresource, global::System.UInt32 DstX, global::System.UInt32 DstY, global::System.UInt32 DstZ, [In] ID3D11Resource pSrcResource, global::System.UInt32 SrcSubresource, [Optional] D3D11_BOX* pSrcBox);

	[PreserveSig]
	void CopyResource([In] ID3D11Resource pDstResource, [In] ID3D11Resource pSrcResource);

	[PreserveSig]
	unsafe void UpdateSubresource([In] ID3D11Resource pDstResource, global::System.UInt32 DstSubresource, [Optional] D3D11_BOX* pDstBox, void* pSrcData, global::System.UInt32 SrcRowPitch, global::System.UInt32 SrcDepthPitch);

	[PreserveSig]
	void CopyStructureCount([In] ID3D11Buffer pDstBuffer, global::System.UInt32 DstAlignedByteOffset, [In] ID3D11UnorderedAccessView pSrcView);

	[PreserveSig]
	void ClearRenderTargetView([In] ID3D11RenderTargetView pRenderTargetView, [MarshalAs(UnmanagedType.LPArray, SizeConst = 4)] float[] ColorRGBA);

	[PreserveSig]
	void ClearUnorderedAccessViewUint([In] ID3D11UnorderedAccessView pUnorderedAccessView, [MarshalAs(UnmanagedType.LPArray, SizeConst = 4)] uint[] Values);

	[PreserveSig]
	void ClearUnorderedAccessViewFloat([In] ID3D11UnorderedAccessView pUnorderedAccessView, [MarshalAs(UnmanagedType.LPArray, SizeConst = 4)] float[] Values);

	[PreserveSig]
	void ClearDepthStencilView([In] ID3D11DepthStencilView pDepthStencilView, global::System.UInt32 ClearFlags, float Depth, byte Stencil);

	[PreserveSig]
	void GenerateMips([In] ID3D11ShaderResourceView pShaderResourceView);

	[PreserveSig]
	void SetResourceMinLOD([In] ID3D11Resource pResource, float MinLOD);

	[PreserveSig]
	float GetResourceMinLOD([In] ID3D11Resource pResource);

	[PreserveSig]
	void ResolveSubresource([In] ID3D11Resource pDstResource, global::System.UInt32 DstSubresource, [In] ID3D11Resource pSrcResource, global::System.UInt32 SrcSubresource, Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT Format);

	[PreserveSig]
	void ExecuteCommandList([In] ID3D11CommandList pCommandList, Windows.Win32.Foundation.BOOL RestoreContextState);

	[PreserveSig]
	void HSSetShaderResources(global::System.UInt32 StartSlot, global::System.UInt32 NumViews, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

	[PreserveSig]
	void HSSetShader([Optional] ID3D11HullShader? pHullShader, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, global::System.UInt32 NumClassInstances);

	[PreserveSig]
	void HSSetSamplers(global::System.UInt32 StartSlot, global::System.UInt32 NumSamplers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

	[PreserveSig]
	void HSSetConstantBuffers(global::System.UInt32 StartSlot, global::System.UInt32 NumBuffers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

	[PreserveSig]
	void DSSetShaderResources(global::System.UInt32 StartSlot, global::System.UInt32 NumViews, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

	[PreserveSig]
	void DSSetShader([Optional] ID3D11DomainShader? pDomainShader, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, global::System.UInt32 NumClassInstances);

	[PreserveSig]
	void DSSetSamplers(global::System.UInt32 StartSlot, global::System.UInt32 NumSamplers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

	[PreserveSig]
	void DSSetConstantBuffers(global::System.UInt32 StartSlot, global::System.UInt32 NumBuffers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

	[PreserveSig]
	void CSSetShaderResources(global::System.UInt32 StartSlot, global::System.UInt32 NumViews, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

	[PreserveSig]
	unsafe void CSSetUnorderedAccessViews(global::System.UInt32 StartSlot, global::System.UInt32 NumUAVs, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11UnorderedAccessView[]? ppUnorderedAccessViews, [Optional] global::System.UInt32* pUAVInitialCounts);

	[PreserveSig]
	void CSSetShader([Optional] ID3D11ComputeShader? pComputeShader, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, global::System.UInt32 NumClassInstances);

	[PreserveSig]
	void CSSetSamplers(global::System.UInt32 StartSlot, global::System.UInt32 NumSamplers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

	[PreserveSig]
	void CSSetConstantBuffers(global::System.UInt32 StartSlot, global::System.UInt32 NumBuffers, [Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

	[PreserveSig]
	void VSGetConstantBuffers(global::System.UInt32 StartSlot, global::System.UInt32 NumBuffers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

	[PreserveSig]
	void PSGetShaderResources(global::System.UInt32 StartSlot, global::System.UInt32 NumViews, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

	[PreserveSig]
	unsafe void PSGetShader(out ID3D11PixelShader ppPixelShader, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, [Optional] global::System.UInt32* pNumClassInstances);

	[PreserveSig]
	void PSGetSamplers(global::System.UInt32 StartSlot, global::System.UInt32 NumSamplers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

	[PreserveSig]
	unsafe void VSGetShader(out ID3D11VertexShader ppVertexShader, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, [Optional] global::System.UInt32* pNumClassInstances);

	[PreserveSig]
	void PSGetConstantBuffers(global::System.UInt32 StartSlot, global::System.UInt32 NumBuffers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

	[PreserveSig]
	void IAGetInputLayout(out ID3D11InputLayout ppInputLayout);

	[PreserveSig]
	unsafe void IAGetVertexBuffers(global::System.UInt32 StartSlot, global::System.UInt32 NumBuffers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppVertexBuffers, [Optional] global::System.UInt32* pStrides, [Optional] global::System.UInt32* pOffsets);

	[PreserveSig]
	unsafe void IAGetIndexBuffer([Optional] ID3D11Buffer_unmanaged** pIndexBuffer, [Optional] Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT* Format, [Optional] global::System.UInt32* Offset);

	[PreserveSig]
	void GSGetConstantBuffers(global::System.UInt32 StartSlot, global::System.UInt32 NumBuffers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

	[PreserveSig]
	unsafe void GSGetShader(out ID3D11GeometryShader ppGeometryShader, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, [Optional] global::System.UInt32* pNumClassInstances);

	[PreserveSig]
	unsafe void IAGetPrimitiveTopology(Windows.Win32.Graphics.Direct3D.D3D_PRIMITIVE_TOPOLOGY* pTopology);

	[PreserveSig]
	void VSGetShaderResources(global::System.UInt32 StartSlot, global::System.UInt32 NumViews, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

	[PreserveSig]
	void VSGetSamplers(global::System.UInt32 StartSlot, global::System.UInt32 NumSamplers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

	[PreserveSig]
	unsafe void GetPredication([Optional] ID3D11Predicate_unmanaged** ppPredicate, [Optional] Windows.Win32.Foundation.BOOL* pPredicateValue);

	[PreserveSig]
	void GSGetShaderResources(global::System.UInt32 StartSlot, global::System.UInt32 NumViews, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

	[PreserveSig]
	void GSGetSamplers(global::System.UInt32 StartSlot, global::System.UInt32 NumSamplers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

	[PreserveSig]
	unsafe void OMGetRenderTargets(global::System.UInt32 NumViews, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] ID3D11RenderTargetView[]? ppRenderTargetViews, [Optional] ID3D11DepthStencilView_unmanaged** ppDepthStencilView);

	[PreserveSig]
	unsafe void OMGetRenderTargetsAndUnorderedAccessViews(global::System.UInt32 NumRTVs, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] ID3D11RenderTargetView[]? ppRenderTargetViews, [Optional] ID3D11DepthStencilView_unmanaged** ppDepthStencilView, global::System.UInt32 UAVStartSlot, global::System.UInt32 NumUAVs, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] ID3D11UnorderedAccessView[]? ppUnorderedAccessViews);

	[PreserveSig]
	unsafe void OMGetBlendState([Optional] ID3D11BlendState_unmanaged** ppBlendState, [Optional] float* BlendFactor, [Optional] global::System.UInt32* pSampleMask);

	[PreserveSig]
	unsafe void OMGetDepthStencilState([Optional] ID3D11DepthStencilState_unmanaged** ppDepthStencilState, [Optional] global::System.UInt32* pStencilRef);

	[PreserveSig]
	void SOGetTargets(global::System.UInt32 NumBuffers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] ID3D11Buffer[]? ppSOTargets);

	[PreserveSig]
	void RSGetState(out ID3D11RasterizerState ppRasterizerState);

	[PreserveSig]
	unsafe void RSGetViewports(ref global::System.UInt32 pNumViewports, [Optional] D3D11_VIEWPORT* pViewports);

	[PreserveSig]
	unsafe void RSGetScissorRects(ref global::System.UInt32 pNumRects, [Optional] Windows.Win32.Foundation.RECT* pRects);

	[PreserveSig]
	void HSGetShaderResources(global::System.UInt32 StartSlot, global::System.UInt32 NumViews, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

	[PreserveSig]
	unsafe void HSGetShader(out ID3D11HullShader ppHullShader, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, [Optional] global::System.UInt32* pNumClassInstances);

	[PreserveSig]
	void HSGetSamplers(global::System.UInt32 StartSlot, global::System.UInt32 NumSamplers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

	[PreserveSig]
	void HSGetConstantBuffers(global::System.UInt32 StartSlot, global::System.UInt32 NumBuffers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

	[PreserveSig]
	void DSGetShaderResources(global::System.UInt32 StartSlot, global::System.UInt32 NumViews, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

	[PreserveSig]
	unsafe void DSGetShader(out ID3D11DomainShader ppDomainShader, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, [Optional] global::System.UInt32* pNumClassInstances);

	[PreserveSig]
	void DSGetSamplers(global::System.UInt32 StartSlot, global::System.UInt32 NumSamplers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

	[PreserveSig]
	void DSGetConstantBuffers(global::System.UInt32 StartSlot, global::System.UInt32 NumBuffers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

	[PreserveSig]
	void CSGetShaderResources(global::System.UInt32 StartSlot, global::System.UInt32 NumViews, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11ShaderResourceView[]? ppShaderResourceViews);

	[PreserveSig]
	void CSGetUnorderedAccessViews(global::System.UInt32 StartSlot, global::System.UInt32 NumUAVs, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11UnorderedAccessView[]? ppUnorderedAccessViews);

	[PreserveSig]
	unsafe void CSGetShader(out ID3D11ComputeShader ppComputeShader, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] ID3D11ClassInstance[]? ppClassInstances, [Optional] global::System.UInt32* pNumClassInstances);

	[PreserveSig]
	void CSGetSamplers(global::System.UInt32 StartSlot, global::System.UInt32 NumSamplers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11SamplerState[]? ppSamplers);

	[PreserveSig]
	void CSGetConstantBuffers(global::System.UInt32 StartSlot, global::System.UInt32 NumBuffers, [Out, Optional, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] ID3D11Buffer[]? ppConstantBuffers);

	[PreserveSig]
	void ClearState();

	[PreserveSig]
	void Flush();

	[PreserveSig]
	D3D11_DEVICE_CONTEXT_TYPE GetType();

	[PreserveSig]
	global::System.UInt32 GetContextFlags();

	unsafe void FinishCommandList(Windows.Win32.Foundation.BOOL RestoreDeferredContextState, [Optional] ID3D11CommandList_unmanaged** ppCommandList);
}
