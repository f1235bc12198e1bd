namespace Windows.Win32.Media.MediaFoundation
{
    /// <summary>The one-element tail of <see cref="MPEG1VIDEOINFO.bSequenceHeader"/>; the header runs on past it for <c>cbSequenceHeader</c> bytes.</summary>
    public struct __byte_1
    {
        public byte _0;

        public readonly int Length => 1;
    }

    /// <summary>The one-element tail of <see cref="MPEG2VIDEOINFO.dwSequenceHeader"/>.</summary>
    public struct __uint_1
    {
        public uint _0;

        public readonly int Length => 1;
    }

    /// <summary>The one-element tail of <see cref="MFVideoSurfaceInfo.Palette"/>; <c>PaletteEntries</c> entries follow in memory.</summary>
    public struct __MFPaletteEntry_1
    {
        public MFPaletteEntry _0;

        public readonly int Length => 1;
    }
}
