using System.CodeDom.Compiler;
using System.Runtime.InteropServices;

using Windows.Win32.Foundation;
using Windows.Win32.System.Variant;

namespace Windows.Win32.System.Com.StructuredStorage;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public struct PROPVARIANT
{
    public _Anonymous_e__Union Anonymous;

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    [StructLayout(LayoutKind.Explicit)]
    public struct _Anonymous_e__Union
    {
        [FieldOffset(0)]
        public _Anonymous_e__Struct Anonymous;

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
        public struct _Anonymous_e__Struct
        {
            public VARENUM vt;
            public ushort wReserved1;
            public ushort wReserved2;
            public ushort wReserved3;
            public _Anonymous_e__Union Anonymous;

            [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
            [StructLayout(LayoutKind.Explicit)]
            public struct _Anonymous_e__Union
            {
                [FieldOffset(0)]
                public byte bVal;
                [FieldOffset(0)]
                public short iVal;
                [FieldOffset(0)]
                public ushort uiVal;
                [FieldOffset(0)]
                public int lVal;
                [FieldOffset(0)]
                public uint ulVal;
                [FieldOffset(0)]
                public int intVal;
                [FieldOffset(0)]
                public uint uintVal;
                [FieldOffset(0)]
                public long hVal;
                [FieldOffset(0)]
                public ulong uhVal;
                [FieldOffset(0)]
                public float fltVal;
                [FieldOffset(0)]
                public double dblVal;
                [FieldOffset(0)]
                public int scode;
                [FieldOffset(0)]
                public double date;
                [FieldOffset(0)]
                public unsafe global::System.Guid* puuid;
                [FieldOffset(0)]
                public BSTR bstrVal;
                [FieldOffset(0)]
                public PSTR pszVal;
                [FieldOffset(0)]
                public PWSTR pwszVal;
                [FieldOffset(0)]
                public unsafe IUnknown* punkVal;
                [FieldOffset(0)]
                public CAUB caub;
                [FieldOffset(0)]
                public CALPWSTR calpwstr;
                [FieldOffset(0)]
                public unsafe byte* pbVal;
                [FieldOffset(0)]
                public unsafe short* piVal;
                [FieldOffset(0)]
                public unsafe ushort* puiVal;
                [FieldOffset(0)]
                public unsafe int* plVal;
                [FieldOffset(0)]
                public unsafe uint* pulVal;
                [FieldOffset(0)]
                public unsafe int* pintVal;
                [FieldOffset(0)]
                public unsafe uint* puintVal;
                [FieldOffset(0)]
                public unsafe float* pfltVal;
                [FieldOffset(0)]
                public unsafe double* pdblVal;
                [FieldOffset(0)]
                public unsafe BSTR* pbstrVal;
                [FieldOffset(0)]
                public unsafe IUnknown** ppunkVal;
                [FieldOffset(0)]
                public unsafe PROPVARIANT* pvarVal;
            }
        }
    }
}
