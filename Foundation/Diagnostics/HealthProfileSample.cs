/*
 * Collects counters and timings for one interval of requests and derives a failure rate and an
 * average duration from them. LogRequest should come before the matching LogOutcome, because the
 * failure rate divides by requests counted so far. Reset clears the running state for a new
 * interval.
 */
using System;
using Foundation.Serialization;

namespace Foundation.Diagnostics
{
	[DataObject("sample")]
	public class HealthProfileSample : IHealthProfileSample
	{
		/// <summary>
		/// These private counters are the source of truth; the public counts are copies written
		/// after each increment, so setting a public count directly does not change later totals.
		/// </summary>
		private int _requests = 0, _success = 0, _failed = 0;

		[DataAttribute("mark")]
		public TimeSpan Mark { get; internal set; }
		[DataAttribute("requests")]
		public int Requests { get; set; }
		[DataAttribute("success")]
		public int Successful { get; set; }
		[DataAttribute("fault")]
		public int Failed { get; set; }
		[DataAttribute("total_duration")]
		public TimeSpan TotalDuration { get; internal set; }
		[DataAttribute("long_duration")]
		public TimeSpan LongestDuration { get; internal set; }
		[DataAttribute("short_duration")]
		public TimeSpan ShortestDuration { get; internal set; }
		[DataAttribute("avg_duration")]
		public TimeSpan AverageDuration { get; private set; }
		[DataAttribute("failure_rate", Format = "0.00")]
		public decimal FailureRate { get; private set; }

		public void Reset()
		{
			this._requests = this._success = this._failed = 0;
			this.FailureRate = 0;
			this.AverageDuration = TimeSpan.Zero;
			this.LongestDuration = TimeSpan.Zero;
			// Starting at MaxValue lets the first logged duration become the shortest.
			this.ShortestDuration = TimeSpan.MaxValue;
			this.TotalDuration = TimeSpan.Zero;
		}

		public void LogRequest()
		{
			// Pre-increments the counter and then copies it, so the property always shows the new
			// count.
			this.Requests = ++this._requests;
		}

		public void LogOutcome(bool success, TimeSpan? duration)
		{
			this.Successful = success ? ++this._success : this._success;
			this.Failed = success ? this._failed : ++this._failed;
			// The percentage is scaled by 100; 1 failure out of 4 requests gives 25.00. With no
			// requests logged it stays 0, so there is no division by zero.
			this.FailureRate = this._requests > 0 ? ((decimal)this._failed / this._requests) * 100 : 0;

			// Outcomes without a duration still count toward success and failure, but leave all
			// the timing figures unchanged.
			if (duration != null)
			{
				this.LongestDuration = this.LongestDuration < duration ? duration.Value : this.LongestDuration;
				this.ShortestDuration = this.ShortestDuration > duration ? duration.Value : this.ShortestDuration;
				this.TotalDuration += duration.Value;
				// Divides by every outcome logged, including those without a duration; durations
				// of 100, 200 and 300 ms over three outcomes give a total of 600 ms and an average
				// of 200 ms.
				this.AverageDuration = TimeSpan.FromMilliseconds(this.TotalDuration.TotalMilliseconds / (this._success + this._failed));
			}
		}
	}

	[DataObject]
	public class HealthProfileSampleCollection : System.Collections.Generic.List<IHealthProfileSample>, IHealthProfileSampleCollection
	{
		public HealthProfileSampleCollection() { }
		public HealthProfileSampleCollection(int capacity) : base(capacity) { }
		public HealthProfileSampleCollection(System.Collections.Generic.IEnumerable<IHealthProfileSample> collection) : base(collection) { }
	}
}
