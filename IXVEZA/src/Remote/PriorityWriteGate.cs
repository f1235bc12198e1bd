/*
 * Lets one writer hold a turn at a time; the first caller enters at once, others wait in a control
 * or a normal queue, and Release hands the turn straight to one waiter.
 */
#nullable enable
namespace IXVEZA.Remote;

public sealed class PriorityWriteGate
{
    private readonly object _gate = new();
    private readonly Queue<TaskCompletionSource<bool>> _control = new(), _normal = new();
    private bool _held; private int _controlBurst;

    public Task WaitAsync(bool control, CancellationToken token)
    {
        lock (_gate)
        {
            token.ThrowIfCancellationRequested();
            if (!_held) { _held = true; _controlBurst = 0; return Task.CompletedTask; }
            // Asynchronous continuations keep a waiter's code from running inside Release's lock.
            var waiter = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            (control ? _control : _normal).Enqueue(waiter);
            return WaitForTurnAsync(waiter, token);
        }
    }

    private static async Task WaitForTurnAsync(TaskCompletionSource<bool> waiter, CancellationToken token)
    {
        using var _ = token.Register(() => waiter.TrySetCanceled(token));
        await waiter.Task.ConfigureAwait(false);
    }

    private static bool Grant(Queue<TaskCompletionSource<bool>> queue)
    {
        while (queue.Count > 0) if (queue.Dequeue().TrySetResult(true)) return true;
        return false;
    }

    public void Release()
    {
        lock (_gate)
        {
            // Control waiters get up to 8 turns in a row, then one normal waiter resets the run.
            // For example, with 10 control waiters and 1 normal, releases serve 8 control, the
            // normal one, then control again. Grant skips cancelled waiters.
            if (_controlBurst < 8 && Grant(_control)) { _controlBurst++; return; }
            if (Grant(_normal)) { _controlBurst = 0; return; }
            if (Grant(_control)) { _controlBurst = 1; return; }
            _held = false; _controlBurst = 0;
        }
    }
}
