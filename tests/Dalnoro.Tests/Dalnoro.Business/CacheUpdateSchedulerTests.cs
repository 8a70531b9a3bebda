using System;
using System.Diagnostics;
using System.Threading;
using Dalnoro.Business.Shared.Cache;
using Xunit;

namespace Dalnoro.Tests.Dalnoro007
{
    public class CacheUpdateSchedulerTests
    {
        [Fact]
        public void CacheJobRunsAtOnceKeepsRunningAfterAFailureAndStopsWhenCancelled()
        {
            // The scheduler is a shared singleton, so the job is given its own name and is
            // cancelled at the end.
            var scheduler = CacheUpdateScheduler.Instance;
            int runs = 0;
            scheduler.Schedule("test cache", TimeSpan.FromMilliseconds(20), () =>
            {
                Interlocked.Increment(ref runs);
                throw new InvalidOperationException("no database");
            });
            // The job has already run once when Schedule returns, before any interval has passed.
            Assert.Equal(1, runs);

            var watch = Stopwatch.StartNew();
            // The job throws on every run, yet it must keep running. The test waits up to 10
            // seconds for three runs.
            while (Volatile.Read(ref runs) < 3 && watch.Elapsed < TimeSpan.FromSeconds(10))
                Thread.Sleep(10);
            Assert.True(Volatile.Read(ref runs) >= 3);

            scheduler.Cancel("test cache");
            // The pause lets a run that was in flight at cancellation finish before the baseline
            // count is taken.
            Thread.Sleep(50);
            int afterCancel = Volatile.Read(ref runs);
            Thread.Sleep(200);
            Assert.Equal(afterCancel, Volatile.Read(ref runs));
        }
    }
}
