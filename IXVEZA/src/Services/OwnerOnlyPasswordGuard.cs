/*
 * Counts active inbound remote sessions across processes in the same Windows session with a named
 * semaphore whose count is the number of live sessions, and refuses owner-only operations while
 * any exist. A named mutex serializes every read and change of that count. MarkControlledSession
 * adds one and the returned marker removes it on disposal; if the gate cannot be taken, the
 * owner-only paths refuse rather than proceed.
 */
using System.Threading;

namespace IXVEZA.Services;

public static class OwnerOnlyPasswordGuard
{
    private const string GateName = @"Local\IXVEZA_OWNER_ACCESS_GATE_V1";
    private const string CounterName = @"Local\IXVEZA_OWNER_ACCESS_ACTIVE_V1";
    private const string Message = "Uzak bağlantı açıkken kalıcı şifre tanımlanamaz, değiştirilemez veya silinemez. Bu işlemi bilgisayar sahibi, tüm uzak bağlantılar sona erdikten sonra yerel bilgisayardan yapmalıdır.";
    private static readonly Mutex Gate = new(false, GateName);
    private static readonly Semaphore ActiveInboundSessions = new(0, 32767, CounterName);
    private sealed class InboundSessionMarker : IDisposable
    {
        private int _disposed;
        public void Dispose()
        {
            // Interlocked.Exchange makes repeated Dispose calls decrement only once.
            if (Interlocked.Exchange(ref _disposed, 1) != 0) return;
            Synchronized(() =>
            {
                _ = ActiveInboundSessions.WaitOne(0);
            });
        }
    }

    private static void Synchronized(Action action)
    {
        var acquired = false;
        try
        {
            // AbandonedMutexException means the previous holder exited without releasing, yet
            // ownership still passes to this thread, so it counts as acquired; after five seconds
            // without the gate the call throws.
            try { acquired = Gate.WaitOne(TimeSpan.FromSeconds(5)); }
            catch (AbandonedMutexException) { acquired = true; }
            if (!acquired)
                throw new InvalidOperationException("IXVEZA sifre degisikligi korumasi kilitli.");
            action();
        }
        finally
        {
            if (acquired) Gate.ReleaseMutex();
        }
    }
    private static bool HasInboundSessionLocked()
    {
        // Probes the count by taking one unit without waiting and giving it back, under the gate
        // so no other change can fall in between.
        if (!ActiveInboundSessions.WaitOne(0)) return false;
        ActiveInboundSessions.Release();
        return true;
    }

    public static bool IsRemoteControlActive
    {
        get
        {
            try
            {
                var active = true;
                Synchronized(() => active = HasInboundSessionLocked());
                return active;
            }
            catch
            {
                return true;
            }
        }
    }

    public static void RequireOwnerOnly()
    {
        if (IsRemoteControlActive)
            throw new InvalidOperationException(Message);
    }

    public static void ExecuteWithSessionState(Action<bool> operation)
    {
        ArgumentNullException.ThrowIfNull(operation);
        // The operation runs while the gate is held, so sessions cannot be marked or ended through
        // this class until it returns.
        Synchronized(() => operation(HasInboundSessionLocked()));
    }

    public static void ExecuteOwnerOnly(Action operation)
    {
        ExecuteWithSessionState(active =>
        {
            if (active) throw new InvalidOperationException(Message);
            operation();
        });
    }

    public static IDisposable MarkControlledSession()
    {
        Synchronized(() => ActiveInboundSessions.Release());
        return new InboundSessionMarker();
    }
}
