using System;
using System.Collections.Generic;
using Dalnoro.Common;
using Timer = System.Timers.Timer;

namespace Dalnoro.Business.Shared.Cache
{
    /// <summary>
    /// Runs the cache refresh jobs of the service, each under its own name on its own timer. A job
    /// runs once when it is scheduled and then again each interval after its previous run ends,
    /// so two runs of one job never overlap.
    /// </summary>
    public sealed class CacheUpdateScheduler
    {
        private static readonly CacheUpdateScheduler instance = new CacheUpdateScheduler();

        private readonly Dictionary<string, Timer> _jobs = new Dictionary<string, Timer>();
        private readonly object _lockObj = new object();

        private CacheUpdateScheduler()
        {
        }

        public static CacheUpdateScheduler Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Schedules the job under its name; a job already scheduled under that name is stopped
        /// and replaced. A failing run is logged and the next run still comes.
        /// </summary>
        public void Schedule(string jobName, TimeSpan interval, Action job)
        {
            Cancel(jobName);
            var timer = new Timer(interval.TotalMilliseconds) { AutoReset = false };
            timer.Elapsed += (sender, e) =>
            {
                Run(jobName, job);
                lock (_lockObj)
                {
                    Timer current;
                    if (_jobs.TryGetValue(jobName, out current) && current == timer) timer.Start();
                }
            };
            lock (_lockObj)
            {
                _jobs[jobName] = timer;
            }
            Run(jobName, job);
            timer.Start();
        }

        /// <summary>
        /// Stops the job; a name that is not scheduled is passed over.
        /// </summary>
        public void Cancel(string jobName)
        {
            Timer timer;
            lock (_lockObj)
            {
                if (!_jobs.TryGetValue(jobName, out timer)) return;
                _jobs.Remove(jobName);
            }
            timer.Stop();
            timer.Dispose();
        }

        private static void Run(string jobName, Action job)
        {
            try
            {
                job();
            }
            catch (Exception exception)
            {
                LoggingSystem.LogError(exception, "Cache update", jobName);
            }
        }
    }
}
