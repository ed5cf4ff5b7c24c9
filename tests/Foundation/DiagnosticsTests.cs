using System;
using Foundation.Diagnostics;
using Xunit;

namespace FoundationTests
{
    public class DiagnosticsTests
    {
        [Fact]
        public void HealthSampleCountsOutcomesAndDurations()
        {
            var sample = new HealthProfileSample();
            sample.Reset();
            for (var i = 0; i < 4; i++) sample.LogRequest();
            sample.LogOutcome(true, TimeSpan.FromMilliseconds(100));
            sample.LogOutcome(false, TimeSpan.FromMilliseconds(300));
            sample.LogOutcome(true, null);

            Assert.Equal((4, 2, 1, 25m), (sample.Requests, sample.Successful, sample.Failed, sample.FailureRate));
            Assert.Equal((100, 300, 200), ((int)sample.ShortestDuration.TotalMilliseconds, (int)sample.LongestDuration.TotalMilliseconds, (int)sample.AverageDuration.TotalMilliseconds));
        }

        [Fact]
        public void HealthMonitorLogsRequestsAndOutcomes()
        {
            var monitor = new HealthMonitor { Id = "get" };
            Assert.Null(Record.Exception(() =>
            {
                monitor.LogRequest();
                monitor.LogOutcome(true, TimeSpan.FromMilliseconds(5));
                monitor.LogRequest();
            }));
        }
    }
}
