using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Windows.Win32.Media.Audio;

/// <summary>
/// The HWAVEOUT data type identifies a handle to an open waveform-audio output device. An application can specify this handle in subsequent waveform-audio output function calls.
/// </summary>
/// <remarks>
/// With support available in Windows Vista, applications can open an aux, wave in, or wave out device using a device GUID, and the handle can vary after each call to open the device. Open the device by GUID when there is a need to open the same device more than once; otherwise use a numeric identifier. If you open a device once with a numeric device ID and release it, and then open it again using a GUID, a different handle is assigned. Device handles in the format returned by versions of Windows prior to Windows Vista will remain unchanged.
/// </remarks>
[StructLayout(LayoutKind.Sequential)]
[DebuggerDisplay("{Value}")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public readonly struct HWAVEOUT : IEquatable<HWAVEOUT>
{
    public readonly unsafe void* Value;

    public unsafe HWAVEOUT(void* value) => Value = value;

    public unsafe HWAVEOUT(nint value)
        : this((void*)value)
    {
    }

    public static HWAVEOUT Null => default;
    public unsafe bool IsNull => (nuint)(nint)Value == 0;

    public static unsafe implicit operator void*(HWAVEOUT value) => value.Value;

    public static unsafe explicit operator HWAVEOUT(void* value) => new HWAVEOUT(value);

    public static unsafe bool operator ==(HWAVEOUT left, HWAVEOUT right) => left.Value == right.Value;

    public static bool operator !=(HWAVEOUT left, HWAVEOUT right) => !(left == right);

    public unsafe bool Equals(HWAVEOUT other) => Value == other.Value;

    /// <inheritdoc/>
    public override bool Equals(object? obj) => obj is HWAVEOUT other && Equals(other);

    /// <inheritdoc/>
    public override unsafe int GetHashCode() => unchecked((int)Value);

    /// <inheritdoc/>
    public override unsafe string ToString() => $"0x{(nuint)Value:x}";

    public static unsafe implicit operator nint(HWAVEOUT value) => (nint)value.Value;

    public static unsafe explicit operator HWAVEOUT(nint value) => new HWAVEOUT((void*)value);

    public static unsafe explicit operator HWAVEOUT(nuint value) => new HWAVEOUT((void*)value);
}
