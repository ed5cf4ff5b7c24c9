using System;

namespace Bank.Online.Scheduling
{
	/// <summary>
	/// Expected next event in schedule execution cycle occurrence.
	/// </summary>
	[global::Enterprise.Serialization.DataRoot("occurrence")]
	public class TaskOccurrence
	{
		#region Interface

		/// <summary>
		/// Process status.
		/// </summary>
		/// <value>The state.</value>
		[global::Enterprise.Serialization.DataAttribute("state", global::Enterprise.Serialization.DataSetType.Create)]
		public global::Enterprise.Enum<TaskOccurrenceState> State { set; protected internal get; }

		/// <summary>
		/// Execution schedules for this payment.
		/// </summary>
		/// <value>The scheduled for.</value>
		[global::Enterprise.Serialization.DataAttribute("scheduled_for", global::Enterprise.Serialization.DataSetType.Create, Format="date")]
		public DateTime? ScheduledFor { set; protected internal get; }

		/// <summary>
		/// Original schedule for when this execution is the result of a previous execution failure.
		/// </summary>
		/// <value>The originally for.</value>
		[global::Enterprise.Serialization.DataAttribute("originally_for", global::Enterprise.Serialization.DataSetType.Create)]
		public DateTime? OriginallyFor { set; protected internal get; }

		/// <summary>
		/// Actual execution time.
		/// </summary>
		/// <value>The started.</value>
		[global::Enterprise.Serialization.DataAttribute("started", global::Enterprise.Serialization.DataSetType.Create)]
		public DateTime? StartedAt { set; protected internal get; }

		/// <summary>
		/// Actual execution completion time.
		/// </summary>
		/// <value>The completed.</value>
		[global::Enterprise.Serialization.DataAttribute("completed", global::Enterprise.Serialization.DataSetType.Create)]
		public DateTime? CompletedAt { set; protected internal get; }

		/// <summary>
		/// Result code.
		/// </summary>
		/// <value>The exit code.</value>
		[global::Enterprise.Serialization.DataAttribute("exit_code", global::Enterprise.Serialization.DataSetType.Create)]
		public Nullable<decimal> ExitCode { set; protected internal get; }

		/// <summary>
		/// Execution result details.
		/// </summary>
		/// <value>The message.</value>
		[global::Enterprise.Serialization.DataProperty("message", global::Enterprise.Serialization.DataSetType.Create, global::Enterprise.Serialization.DataSetType.None)]
		public string Message { set; protected internal get; }

		#endregion
	}
}
