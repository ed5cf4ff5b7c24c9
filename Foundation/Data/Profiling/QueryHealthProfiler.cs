/*
 * Turns query completion callbacks into metrics on a dedicated SystemMonitor. Elapsed time is
 * recorded as a histogram in ticks of 100 nanoseconds, so 1.5 ms becomes 15000. Executed queries
 * without a duration are counted instead. Failures are reported as errors when an exception is
 * supplied, and a success emits a cheer carrying an increment of the same metric name. Executed
 * and streamed queries use separate metric names, and streamed queries also record their waiting
 * time.
 */
using System;
using Foundation.Diagnostics;
using Foundation.Logging;

namespace Foundation.Data.Profiling
{
    public class QueryHealthProfiler : IQueryProfiler
    {
        private static QueryHealthProfiler _profiler;

        public static QueryHealthProfiler Current
        {
            set => _profiler = value;
        }

        public SystemMonitor Profile { get; private set; }

        public QueryHealthProfiler()
        {
            Profile = new SystemMonitor();
            // Appends "(Queries)" to the channel name the monitor derives; the global tag marks
            // every metric from this monitor with "querying".
            Profile.SetChannel(x => x + "(Queries)");
            Profile.Tagging.Global.Set("monitor", "querying");

        }

        public void OnExecuted(Query sender, TimeSpan? duration, Exception ex)
        {
            if (duration != null)
            {
                Profile.Metric("Query.Execute").Histogram(duration.Value.Ticks);
            }
            else
            {
                // Without a duration the call is still counted, as a plain increment.
                Profile.Metric("Query.Execute").Increment();
            }

            if (ex != null)
            {
                Profile.Error(ex);
            }
            else
            {
                Profile.Cheer(Event.Plan.Metric("Query.Execute").Increment());
            }
        }

        /// <summary>
        /// Same flow as the exception overload, but failure is known only as a flag, so nothing
        /// goes to Error; a failed query simply gets no cheer.
        /// </summary>
        public void OnExecuted(Query sender, TimeSpan? duration, bool failed)
        {
            if (duration != null)
            {
                Profile.Metric("Query.Execute").Histogram(duration.Value.Ticks);
            }
            else
            {
                Profile.Metric("Query.Execute").Increment();
            }

            if (!failed)
            {
                Profile.Cheer(Event.Plan.Metric("Query.Execute").Increment());
            }
        }

        public void OnStreamed(Query sender, TimeSpan? duration, TimeSpan? waiting, Exception ex)
        {
            // Unlike OnExecuted, a missing duration records nothing here.
            if (duration != null)
            {
                Profile.Metric("Query.Execute.Stream").Histogram(duration.Value.Ticks);
            }

            // Waiting time goes to its own histogram, independently of the duration.
            if (waiting != null)
            {
                Profile.Metric("Query.Wait").Histogram(waiting.Value.Ticks);
            }

            if (ex != null)
            {
                Profile.Error(ex);
            }
            else
            {
                Profile.Cheer(Event.Plan.Metric("Query.Execute.Stream").Increment());
            }
        }

        public void OnStreamed(Query sender, TimeSpan? duration, TimeSpan? waiting, bool failed)
        {
            if (duration != null)
            {
                Profile.Metric("Query.Execute.Stream").Histogram(duration.Value.Ticks);
            }

            if (waiting != null)
            {
                Profile.Metric("Query.Wait").Histogram(waiting.Value.Ticks);
            }

            if (!failed)
            {
                Profile.Cheer(Event.Plan.Metric("Query.Execute.Stream").Increment());
            }
        }
    }
}
