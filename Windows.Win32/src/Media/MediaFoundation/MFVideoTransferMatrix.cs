using System.CodeDom.Compiler;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public enum MFVideoTransferMatrix : int
{
    MFVideoTransferMatrix_Unknown = 0,
    MFVideoTransferMatrix_BT709 = 1,
    MFVideoTransferMatrix_BT601 = 2,
    MFVideoTransferMatrix_SMPTE240M = 3,
    MFVideoTransferMatrix_BT2020_10 = 4,
    MFVideoTransferMatrix_BT2020_12 = 5,
    MFVideoTransferMatrix_Identity = 6,
    MFVideoTransferMatrix_FCC47 = 7,
    MFVideoTransferMatrix_YCgCo = 8,
    MFVideoTransferMatrix_SMPTE2085 = 9,
    MFVideoTransferMatrix_Chroma = 10,
    MFVideoTransferMatrix_Chroma_const = 11,
    MFVideoTransferMatrix_ICtCp = 12,
    MFVideoTransferMatrix_Last = 13,
    MFVideoTransferMatrix_ForceDWORD = 2147483647,
}
