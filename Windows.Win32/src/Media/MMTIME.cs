using System.CodeDom.Compiler;
using System.Runtime.InteropServices;

namespace Windows.Win32.Media;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct MMTIME
{
    public uint wType;
    public _u_e__Union u;

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
    [StructLayout(LayoutKind.Explicit, Pack = 1)]
    public struct _u_e__Union
    {
        [FieldOffset(0)]
        public uint ms;
        [FieldOffset(0)]
        public uint sample;
        [FieldOffset(0)]
        public uint cb;
        [FieldOffset(0)]
        public uint ticks;
        [FieldOffset(0)]
        public _smpte_e__Struct smpte;
        [FieldOffset(0)]
        public _midi_e__Struct midi;

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct _smpte_e__Struct
        {
            public byte hour;
            public byte min;
            public byte sec;
            public byte frame;
            public byte fps;
            public byte dummy;
            public __byte_2 pad;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct _midi_e__Struct
        {
            public uint songptrpos;
        }
    }
}
