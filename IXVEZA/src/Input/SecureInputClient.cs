using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Text.Json;
using IXVEZA.Remote;

namespace IXVEZA.Input;

/// <summary>
/// Hands input events that SendInput could not deliver (the secure desktop holds the input) to
/// the management agent's pipe, one JSON object per line, for its helper on the Winlogon desktop.
/// Where no agent is installed the event is dropped, as it would be without the agent.
/// </summary>
internal static class SecureInputClient
{
    private const string PipeName = "IXVEZA.SecureInput";
    private const int ConnectTimeoutMs = 250;
    private static readonly object Sync = new();
    private static NamedPipeClientStream? _pipe;

    public static void Forward(InputInjector.Input[] inputs)
    {
        var text = new StringBuilder();
        foreach (var input in inputs)
        {
            var mouse = input.Data.Mouse;
            var keyboard = input.Data.Keyboard;
            text.Append(JsonSerializer.Serialize(input.Type == 0
                ? new { input.Type, X = mouse.Dx, Y = mouse.Dy, MouseData = unchecked((int)mouse.MouseData), mouse.Flags, VirtualKey = (ushort)0, ScanCode = (ushort)0 }
                : new { input.Type, X = 0, Y = 0, MouseData = 0, keyboard.Flags, keyboard.VirtualKey, keyboard.ScanCode })).Append('\n');
        }
        byte[] bytes = Encoding.UTF8.GetBytes(text.ToString());
        lock (Sync)
        {
            try
            {
                if (_pipe is not { IsConnected: true })
                {
                    _pipe?.Dispose();
                    _pipe = new NamedPipeClientStream(".", PipeName, PipeDirection.Out);
                    _pipe.Connect(ConnectTimeoutMs);
                }
                _pipe.Write(bytes);
                _pipe.Flush();
            }
            catch (Exception ex) when (ex is IOException or TimeoutException or UnauthorizedAccessException or InvalidOperationException)
            {
                _pipe?.Dispose();
                _pipe = null;
                ScreenCaptureService.WriteLog("Secure input hand-off failed: " + ex.Message);
            }
        }
    }
}
