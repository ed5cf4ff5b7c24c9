/*
 * Counts requests and outcomes in two 60-slot histories, per second and per minute, with the
 * newest bucket at index 0. Each logging call first advances both histories to the present time,
 * shifting older buckets toward the end and dropping any beyond slot 59, then records into both
 * current buckets.
 */
using System;
using System.Linq;

namespace Foundation.Diagnostics
{
	public class HealthMonitor
	{
		public string Id { get; set; }
		private readonly HealthProfileSample[] _secondSamples = new HealthProfileSample[60];
		private readonly HealthProfileSample[] _minuteSamples = new HealthProfileSample[60];

		public HealthMonitor()
		{
			for (var i = 0; i < 60; i++)
			{
				_secondSamples[i] = new HealthProfileSample();
				_minuteSamples[i] = new HealthProfileSample();
			}
		}

		public void LogRequest()
		{
			// Advancing first makes the entry land in the bucket for the present time, not a stale
			// one.
			PushSamples();

			_secondSamples[0].LogRequest();
			_minuteSamples[0].LogRequest();
		}

		public void LogOutcome(bool success, TimeSpan? duration)
		{
			PushSamples();

			_secondSamples[0].LogOutcome(success, duration);
			_minuteSamples[0].LogOutcome(success, duration);
		}

		private void PushSamples()
		{
			var current = DateTime.Now;
			var last = current.AddTicks(-_secondSamples[0].Mark.Ticks);

			// The minute history is advanced only inside this branch and only when the minute also
			// differs.
			if (_secondSamples[0].Mark == TimeSpan.Zero || last.Second != current.Second)
			{
				var ticks = current.Ticks - current.Second;
				var seconds = last.Second - current.Second;

				_secondSamples[0].Mark = TimeSpan.FromTicks(current.Ticks - ticks);

				PushSamples(_secondSamples, 1, last, current, TimeSpan.FromSeconds(60));
				
				if (last.Minute != current.Minute)
				{
					var minuteTicks = _minuteSamples[0].Mark.Ticks + (ticks + seconds * TimeSpan.TicksPerSecond + seconds * (60 * TimeSpan.TicksPerSecond));
					
					_minuteSamples[0].Mark = TimeSpan.FromTicks(current.Ticks - minuteTicks);
					PushSamples(_minuteSamples, 60, last, current, TimeSpan.FromSeconds(60 * 60));
				}
			}
		}

		private static void PushSamples(HealthProfileSample[] samples, int modifier, DateTime last, DateTime current, TimeSpan maxDuration)
		{
			samples[0].Mark = current.TimeOfDay;

			// diff is the first step from 1 to 59 at which last, moved by modifier seconds per
			// step, matches current's minute (and second, when modifier is 1); with no match it is
			// 0 and nothing shifts. E.g. last 10:00:05, current 10:00:08, modifier 1 gives 3.
			var diff = Enumerable.Range(1, 59).FirstOrDefault(i =>
			{
				var val = last.AddSeconds(modifier * i);
				return val.Minute == current.Minute && (modifier != 1 || val.Second == current.Second);
			});

			for (var i = 59; i >= diff; i--)
				samples[i] = samples[i - diff];

			// The diff newest slots get fresh buckets marked with the current time.
			for (var i = diff - 1; i >= 0; i--)
				samples[i] = new HealthProfileSample { Mark = current.TimeOfDay };
		}
	}

	public class HealthMonitorCollection : System.Collections.Generic.List<HealthMonitor>
	{
		public HealthMonitorCollection() { }
		public HealthMonitorCollection(int capacity) : base(capacity) { }
		public HealthMonitorCollection(System.Collections.Generic.IEnumerable<HealthMonitor> collection) : base(collection) { }
	}
}
