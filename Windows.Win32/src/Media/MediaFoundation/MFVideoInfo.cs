using System.CodeDom.Compiler;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public struct MFVideoInfo
{
    public uint dwWidth;
    public uint dwHeight;
    public MFRatio PixelAspectRatio;
    public MFVideoChromaSubsampling SourceChromaSubsampling;
    public MFVideoInterlaceMode InterlaceMode;
    public MFVideoTransferFunction TransferFunction;
    public MFVideoPrimaries ColorPrimaries;
    public MFVideoTransferMatrix TransferMatrix;
    public MFVideoLighting SourceLighting;
    public MFRatio FramesPerSecond;
    public MFNominalRange NominalRange;
    public MFVideoArea GeometricAperture;
    public MFVideoArea MinimumDisplayAperture;
    public MFVideoArea PanScanAperture;
    public ulong VideoFlags;
}
