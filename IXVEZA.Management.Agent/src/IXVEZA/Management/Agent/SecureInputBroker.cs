using System.ComponentModel;
using System.IO.Pipes;
using System.Text;

namespace IXVEZA.Management.Agent;

/// <summary>
/// Serves the pipe IXVEZA.SecureInput, to which the app hands the input events it cannot deliver
/// while the secure desktop (lock screen, UAC) holds the input. Each line is relayed to a
/// --secure-input-helper process on winsta0\Winlogon in the active console session, started on the
/// first event and again when it has gone (after a session change or a failed injection).
/// </summary>
internal sealed class SecureInputBroker : BackgroundService
{
    private NamedPipeServerStream? _helper;

    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        while (!stoppingToken.IsCancellationRequested)
        {
            try
            {
                using var pipe = NamedPipeServerStreamAcl.Create(WindowsSecureInput.PipeName, PipeDirection.In, 1,
                    PipeTransmissionMode.Byte, PipeOptions.Asynchronous, 0, 0, WindowsSecureInput.PipeAccess(interactiveUsers: true));
                await pipe.WaitForConnectionAsync(stoppingToken);
                using var reader = new StreamReader(pipe);
                while (await reader.ReadLineAsync(stoppingToken) is { } line)
                    await RelayAsync(line, stoppingToken);
            }
            catch (OperationCanceledException) when (stoppingToken.IsCancellationRequested) { }
            catch (Exception ex)
            {
                WindowsSecureInput.Trace($"Secure input broker failed: {ex.GetType().Name} (code {(ex as Win32Exception)?.NativeErrorCode ?? 0})");
                await Task.Delay(TimeSpan.FromSeconds(5), stoppingToken).ConfigureAwait(ConfigureAwaitOptions.SuppressThrowing);
            }
        }
        // The helper reads the end of its pipe and exits.
        _helper?.Dispose();
    }

    private async Task RelayAsync(string line, CancellationToken stoppingToken)
    {
        var bytes = Encoding.UTF8.GetBytes(line + "\n");
        for (int attempt = 0; ; attempt++)
        {
            try
            {
                _helper ??= await StartHelperAsync(stoppingToken);
                await _helper.WriteAsync(bytes, stoppingToken);
                await _helper.FlushAsync(stoppingToken);
                return;
            }
            catch (IOException) when (attempt == 0)
            {
                // The helper has exited: the event goes to a new one.
                _helper?.Dispose();
                _helper = null;
            }
        }
    }

    private static async Task<NamedPipeServerStream> StartHelperAsync(CancellationToken stoppingToken)
    {
        // A fresh name for each helper, open to LocalSystem alone, which the helper runs as.
        var name = $"{WindowsSecureInput.PipeName}.{Guid.NewGuid():N}";
        var pipe = NamedPipeServerStreamAcl.Create(name, PipeDirection.Out, 1,
            PipeTransmissionMode.Byte, PipeOptions.Asynchronous, 0, 0, WindowsSecureInput.PipeAccess(interactiveUsers: false));
        try
        {
            WindowsSecureInput.StartInConsoleSession($"--secure-input-helper {name}");
            using var timeout = CancellationTokenSource.CreateLinkedTokenSource(stoppingToken);
            timeout.CancelAfter(TimeSpan.FromSeconds(15));
            await pipe.WaitForConnectionAsync(timeout.Token);
            return pipe;
        }
        catch
        {
            pipe.Dispose();
            throw;
        }
    }
}
