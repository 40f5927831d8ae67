/*
 * Wraps a process's exit in a task that completes when Exited fires, or at once if the process had
 * already exited.
 */
using System.Diagnostics;
using System.Threading.Tasks;

namespace KPUApp.Extensions
{
    public static class ExtensionMethod
    {
        public static Task ExitedAsync(this Process p)
        {
            var tcs = new TaskCompletionSource<object>();
            p.Exited += (s, e) => tcs.TrySetResult(null);
            if (p.HasExited) tcs.TrySetResult(null);
            return tcs.Task;
        }
    }
}
