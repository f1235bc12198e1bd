using System.CodeDom.Compiler;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public enum MF_DXGI_DEVICE_MANAGER_MODE : int
{
    MF_DXGI_DEVICE_MANAGER_MODE_INVALID = 0,
    MF_DXGI_DEVICE_MANAGER_MODE_D3D11 = 1,
    MF_DXGI_DEVICE_MANAGER_MODE_D3D12 = 2,
}
