using System.CodeDom.Compiler;

using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Dxgi.Common;

namespace Windows.Win32.Graphics.Direct3D12;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public struct D3D12_INPUT_ELEMENT_DESC
{
    public PCSTR SemanticName;
    public uint SemanticIndex;
    public DXGI_FORMAT Format;
    public uint InputSlot;
    public uint AlignedByteOffset;
    public D3D12_INPUT_CLASSIFICATION InputSlotClass;
    public uint InstanceDataStepRate;
}
