using System.IO.Pipes;
using System.Text.Json;

namespace IXVEZA.Management.Agent;

/// <summary>
/// The --secure-input-helper process. SecureInputBroker starts it as LocalSystem in the console
/// session; it reads events from the broker's pipe and injects each into the input desktop. It
/// returns when the broker closes the pipe, and throws when a Win32 call fails.
/// </summary>
internal static class SecureInputHelper
{
    public static void Run(string pipeName)
    {
        using var pipe = new NamedPipeClientStream(".", pipeName, PipeDirection.In);
        pipe.Connect(10000);
        using var reader = new StreamReader(pipe);
        while (reader.ReadLine() is { } line)
        {
            if (JsonSerializer.Deserialize<SecureInputEvent>(line) is { } input)
                WindowsSecureInput.Inject(input);
        }
    }
}
