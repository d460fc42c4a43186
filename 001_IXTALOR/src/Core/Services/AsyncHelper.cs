/*
 * Runs an async delegate to completion from synchronous code: it starts the delegate on the
 * default thread-pool scheduler, unwraps the inner task and blocks on it, so awaited work inside
 * never needs the blocked caller's context.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace IXTALOR.Core.Services
{
    public static class AsyncHelper
    {
        private static readonly TaskFactory _taskFactory = new TaskFactory(
            CancellationToken.None, TaskCreationOptions.None, TaskContinuationOptions.None, TaskScheduler.Default);

        public static TResult RunSync<TResult>(Func<Task<TResult>> func)
        {
            return _taskFactory.StartNew(func).Unwrap().GetAwaiter().GetResult();
        }

        public static void RunSync(Func<Task> func)
        {
            _taskFactory.StartNew(func).Unwrap().GetAwaiter().GetResult();
        }
    }
}
