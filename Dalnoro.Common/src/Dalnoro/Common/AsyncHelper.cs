/*
 * Runs asynchronous delegates to completion from synchronous code. Each delegate is started on the
 * thread-pool scheduler through one shared task factory, and the resulting nested task is
 * unwrapped and blocked on.
 */
namespace Dalnoro.Common
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Threading.Tasks;

    public static class AsyncHelper
    {
        private static readonly TaskFactory MyTaskFactory = new TaskFactory(CancellationToken.None, TaskCreationOptions.None, TaskContinuationOptions.None, TaskScheduler.Default);

        public static TResult RunSync<TResult>(Func<Task<TResult>> func)
        {
            // Starting on TaskScheduler.Default keeps the delegate's awaits off the caller's
            // synchronization context, so the blocked caller is not waited on. GetResult rethrows
            // the original exception rather than an AggregateException.
            return MyTaskFactory.StartNew<Task<TResult>>(func).Unwrap<TResult>().GetAwaiter().GetResult();
        }

        public static void RunSync(Func<Task> func)
        {
            TaskAwaiter awaiter = MyTaskFactory.StartNew<Task>(func).Unwrap().GetAwaiter();
            awaiter.GetResult();
        }
    }
}
