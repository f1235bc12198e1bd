/*
 * Converts the viewer's input into single-event SendInput calls. Moves become absolute coordinates
 * over the whole virtual desktop, button and wheel events act at the current pointer, and keys
 * carry both the virtual key and its scan code. Every call ends in Send, which falls back to
 * SecureInputClient.Forward when SendInput does not insert the event. GetCursorShape reports the
 * current resize cursor so the viewer can mirror it, and the structs at the end must keep the
 * native INPUT layout.
 */
using System.Runtime.InteropServices;
using IXVEZA.Remote;

namespace IXVEZA.Input;

/// <summary>
/// Injects the controller's mouse and keyboard events on the controlled machine with SendInput.
/// Pointer positions arrive as fractions (0..1) of the captured monitor, or of the whole desktop
/// when the monitor index is -1. An event that the secure desktop (lock screen, UAC) keeps from
/// this process goes to the management agent's secure-input pipe instead.
/// </summary>
public static class InputInjector
{
    private const uint InputMouse = 0;
    private const uint InputKeyboard = 1;
    private const uint MouseEventMove = 0x0001;
    private const uint MouseEventLeftDown = 0x0002;
    private const uint MouseEventLeftUp = 0x0004;
    private const uint MouseEventRightDown = 0x0008;
    private const uint MouseEventRightUp = 0x0010;
    private const uint MouseEventMiddleDown = 0x0020;
    private const uint MouseEventMiddleUp = 0x0040;
    private const uint MouseEventWheel = 0x0800;
    /// <summary>
    /// Combined with MouseEventAbsolute, this flag makes 0..65535 span the whole virtual desktop
    /// instead of the primary monitor, which is the range ToAbsolute produces.
    /// </summary>
    private const uint MouseEventVirtualDesk = 0x4000;
    private const uint MouseEventAbsolute = 0x8000;
    private const uint KeyEventExtendedKey = 0x0001;
    private const uint KeyEventKeyUp = 0x0002;
    private const uint MapVkToVsc = 0;

    public static void MouseMove(double x, double y, int monitor)
    {
        var (dx, dy) = ToAbsolute(x, y, monitor);
        Send(MouseInput(dx, dy, 0, MouseEventMove | MouseEventAbsolute | MouseEventVirtualDesk));
    }

    public static void MouseButton(string button, bool down)
    {
        // No coordinates and no absolute flag are sent, so the press happens wherever the last
        // MouseMove left the pointer.
        Send(MouseInput(0, 0, 0, ButtonFlag(button, down)));
    }

    public static void MouseWheel(int delta)
    {
        // The signed delta is reinterpreted bit for bit: a downward notch of -120 travels as
        // 0xFFFFFF88 and the system reads it back as -120.
        Send(MouseInput(0, 0, unchecked((uint)delta), MouseEventWheel));
    }

    public static void KeyEvent(int virtualKey, bool down)
    {
        ushort key = (ushort)virtualKey;
        // Extended keys such as Delete or Right Alt also get the extended flag; without it they
        // would act as their numpad or left-hand counterparts.
        uint flags = (down ? 0 : KeyEventKeyUp) | (IsExtendedKey(key) ? KeyEventExtendedKey : 0);
        var input = new Input
        {
            Type = InputKeyboard,
            Data = new InputUnion
            {
                Keyboard = new KeyboardInput { VirtualKey = key, ScanCode = (ushort)MapVirtualKey(key, MapVkToVsc), Flags = flags }
            }
        };
        Send(input);
    }

    /// <summary>Name of the current cursor when it is one of the resize cursors the viewer mirrors, else "Default".</summary>
    public static string GetCursorShape()
    {
        try
        {
            var info = new CursorInfo { Size = Marshal.SizeOf<CursorInfo>() };
            if (!GetCursorInfo(ref info) || info.Cursor == IntPtr.Zero)
            {
                return "Default";
            }
            // Each shared system cursor is loaded without a module handle and compared by handle
            // with the current one. Any other cursor, custom ones included, reports Default.
            if (info.Cursor == LoadCursor(IntPtr.Zero, 32644)) return "SizeWE";
            if (info.Cursor == LoadCursor(IntPtr.Zero, 32645)) return "SizeNS";
            if (info.Cursor == LoadCursor(IntPtr.Zero, 32642)) return "SizeNWSE";
            if (info.Cursor == LoadCursor(IntPtr.Zero, 32643)) return "SizeNESW";
            return "Default";
        }
        catch
        {
            return "Default";
        }
    }

    private static Input MouseInput(int dx, int dy, uint mouseData, uint flags)
    {
        return new Input
        {
            Type = InputMouse,
            Data = new InputUnion { Mouse = new MouseInputData { Dx = dx, Dy = dy, MouseData = mouseData, Flags = flags } }
        };
    }

    private static uint ButtonFlag(string button, bool down) => button switch
    {
        "Right" => down ? MouseEventRightDown : MouseEventRightUp,
        "Middle" => down ? MouseEventMiddleDown : MouseEventMiddleUp,
        _ => down ? MouseEventLeftDown : MouseEventLeftUp
    };

    /// <summary>Maps a fraction of the monitor to SendInput's 0..65535 range over the virtual desktop.</summary>
    private static (int X, int Y) ToAbsolute(double x, double y, int monitor)
    {
        var desktop = System.Windows.Forms.SystemInformation.VirtualScreen;
        var bounds = ScreenCaptureService.GetCaptureBounds(monitor);
        double left = bounds.Left, top = bounds.Top, width = bounds.Width, height = bounds.Height;
        // Scaling by width - 1 maps a fraction of 1 to the last pixel rather than one past it. For
        // example, a 1920×1080 monitor at (1920, 0) with x = 0.5 gives px = 1920 + 0.5 × 1919 =
        // 2879.5.
        double px = left + Math.Clamp(x, 0, 1) * Math.Max(0, width - 1);
        double py = top + Math.Clamp(y, 0, 1) * Math.Max(0, height - 1);
        // Continuing the example on a 3840-pixel-wide desktop that starts at 0: ax = round(2879.5
        // × 65535 / 3839) = 49156. The Max(1, …) guards keep a one-pixel desktop from dividing by
        // zero.
        int ax = (int)Math.Round((px - desktop.Left) * 65535.0 / Math.Max(1, desktop.Width - 1));
        int ay = (int)Math.Round((py - desktop.Top) * 65535.0 / Math.Max(1, desktop.Height - 1));
        return (ax, ay);
    }

    private static bool IsExtendedKey(ushort key) => key is
        0x21 or 0x22 or 0x23 or 0x24 or 0x25 or 0x26 or 0x27 or 0x28 // PageUp … Down
        or 0x2C or 0x2D or 0x2E // PrintScreen, Insert, Delete
        or 0x5B or 0x5C or 0x5D // Windows keys, Apps
        or 0x6F or 0x90 // Divide, NumLock
        or 0xA3 or 0xA5; // Right Control, Right Alt

    private static void Send(params Input[] inputs)
    {
        uint sent = SendInput((uint)inputs.Length, inputs, Marshal.SizeOf<Input>());
        // Every caller passes exactly one event, so a shortfall means it was not inserted, as
        // happens while the secure desktop is active. That event then goes to the pipe instead.
        if (sent != inputs.Length)
        {
            SecureInputClient.Forward(inputs);
        }
    }

    [DllImport("user32.dll", SetLastError = true)]
    private static extern uint SendInput(uint count, Input[] inputs, int size);

    [DllImport("user32.dll")]
    private static extern uint MapVirtualKey(uint code, uint mapType);

    [DllImport("user32.dll")]
    [return: MarshalAs(UnmanagedType.Bool)]
    private static extern bool GetCursorInfo(ref CursorInfo info);

    [DllImport("user32.dll")]
    private static extern IntPtr LoadCursor(IntPtr instance, int cursorName);

    /// <summary>
    /// SendInput checks the size passed from Marshal.SizeOf&lt;Input&gt;() against the native
    /// structure. Adding, removing or reordering fields in these structs therefore makes every call
    /// fail and fall through to Forward.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct Input
    {
        public uint Type;
        public InputUnion Data;
    }

    [StructLayout(LayoutKind.Explicit)]
    internal struct InputUnion
    {
        [FieldOffset(0)] public MouseInputData Mouse;
        [FieldOffset(0)] public KeyboardInput Keyboard;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct MouseInputData
    {
        public int Dx;
        public int Dy;
        public uint MouseData;
        public uint Flags;
        public uint Time;
        public IntPtr ExtraInfo;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct KeyboardInput
    {
        public ushort VirtualKey;
        public ushort ScanCode;
        public uint Flags;
        public uint Time;
        public IntPtr ExtraInfo;
    }

    [StructLayout(LayoutKind.Sequential)]
    private struct CursorInfo
    {
        public int Size;
        public int Flags;
        public IntPtr Cursor;
        public int X;
        public int Y;
    }
}
