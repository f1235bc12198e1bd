using System.CodeDom.Compiler;
using System.Runtime.InteropServices;

namespace Windows.Win32.Graphics.Direct3D12;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public struct D3D12_INDIRECT_ARGUMENT_DESC
{
    public D3D12_INDIRECT_ARGUMENT_TYPE Type;
    public _Anonymous_e__Union Anonymous;

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    [StructLayout(LayoutKind.Explicit)]
    public struct _Anonymous_e__Union
    {
        [FieldOffset(0)]
        public _VertexBuffer_e__Struct VertexBuffer;
        [FieldOffset(0)]
        public _Constant_e__Struct Constant;
        [FieldOffset(0)]
        public _ConstantBufferView_e__Struct ConstantBufferView;
        [FieldOffset(0)]
        public _ShaderResourceView_e__Struct ShaderResourceView;
        [FieldOffset(0)]
        public _UnorderedAccessView_e__Struct UnorderedAccessView;
        [FieldOffset(0)]
        public _IncrementingConstant_e__Struct IncrementingConstant;

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
        public struct _VertexBuffer_e__Struct
        {
            public uint Slot;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
        public struct _Constant_e__Struct
        {
            public uint RootParameterIndex;
            public uint DestOffsetIn32BitValues;
            public uint Num32BitValuesToSet;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
        public struct _ConstantBufferView_e__Struct
        {
            public uint RootParameterIndex;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
        public struct _ShaderResourceView_e__Struct
        {
            public uint RootParameterIndex;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
        public struct _UnorderedAccessView_e__Struct
        {
            public uint RootParameterIndex;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
        public struct _IncrementingConstant_e__Struct
        {
            public uint RootParameterIndex;
            public uint DestOffsetIn32BitValues;
        }
    }
}
