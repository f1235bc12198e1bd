using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Windows.Win32.Graphics.Gdi;

/// <summary>A handle to a display monitor.</summary>
/// <remarks>
/// <para>A monitor handle uniquely identifies a display monitor. You can use the EnumDisplayMonitors function to enumerate the display monitors that are in a <b>RECT</b> that intersects a <b>RECT</b> that describes the visible region of a device context. You can also obtain an <b>HMONITOR</b> value by using the MonitorFromPoint, MonitorFromRect, or MonitorFromWindow functions. After you have an <b>HMONITOR</b> value, you can use the GetMonitorInfo function to obtain the handle to the device associated with the display monitor and to obtain information about the display monitor itself.</para>
/// <para>If you are writing 32-bit application that must also run on Windows 95/98/Me and Windows NT 4.0, you must use the <b>#include WINVER &gt;= 0x0500</b> statement before including the Windows.h header file. This directive allows these platforms to use the <b>HMONITOR</b> type. On Windows 95/98/ME and Windows NT, <b>HMONITOR</b> is equivalent to an <b>HANDLE</b>.</para>
/// </remarks>
[StructLayout(LayoutKind.Sequential)]
[DebuggerDisplay("{Value}")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
public readonly struct HMONITOR : IEquatable<HMONITOR>
{
    public readonly unsafe void* Value;

    public unsafe HMONITOR(void* value) => Value = value;

    public unsafe HMONITOR(nint value)
        : this((void*)value)
    {
    }

    public static HMONITOR Null => default;
    public unsafe bool IsNull => (nuint)(nint)Value == 0;

    public static unsafe implicit operator void*(HMONITOR value) => value.Value;

    public static unsafe explicit operator HMONITOR(void* value) => new HMONITOR(value);

    public static unsafe bool operator ==(HMONITOR left, HMONITOR right) => left.Value == right.Value;

    public static bool operator !=(HMONITOR left, HMONITOR right) => !(left == right);

    public unsafe bool Equals(HMONITOR other) => Value == other.Value;

    /// <inheritdoc/>
    public override bool Equals(object? obj) => obj is HMONITOR other && Equals(other);

    /// <inheritdoc/>
    public override unsafe int GetHashCode() => unchecked((int)Value);

    /// <inheritdoc/>
    public override unsafe string ToString() => $"0x{(nuint)Value:x}";

    public static unsafe implicit operator nint(HMONITOR value) => (nint)value.Value;

    public static unsafe explicit operator HMONITOR(nint value) => new HMONITOR((void*)value);

    public static unsafe explicit operator HMONITOR(nuint value) => new HMONITOR((void*)value);
}
