using System;
using System.Collections.Generic;

namespace Bank.Online.Scheduling
{
	/// <summary>
	/// Task process schedule data capsule.
	/// </summary>
	[global::Enterprise.Serialization.DataRoot("schedule")]
	public class TaskSchedule
	{
		#region Interface

		/// <summary>
		/// Process state.
		/// </summary>
		/// <value>The state.</value>
		[global::Enterprise.Serialization.DataAttribute("state", global::Enterprise.Serialization.DataSetType.Create)]
		public global::Enterprise.Enum<TaskScheduleState> State { protected internal set; get; }
		/// <summary>
		/// Execution schedule range start date.
		/// </summary>
		/// <value>From.</value>
		[global::Enterprise.Serialization.DataAttribute("from", global::Enterprise.Serialization.DataSetType.Create, Format="date")]
		public DateTime? From { protected internal set; get; }
		/// <summary>
		/// Execution schedule range end date.
		/// </summary>
		/// <value>Thru.</value>
		[global::Enterprise.Serialization.DataAttribute("thru", global::Enterprise.Serialization.DataSetType.Create, Format="date")]
		public DateTime? Thru { protected internal set; get; }
		/// <summary>
		/// Maximum number of occurrences scheduled.
		/// </summary>
		/// <value>The max occurrences.</value>
		[global::Enterprise.Serialization.DataAttribute("max_occurrences", global::Enterprise.Serialization.DataSetType.Create)]
		public int? MaxOccurrences { protected internal set; get; }
		/// <summary>
		/// Current count of already completed schedule cycles.
		/// </summary>
		/// <value>The processed occurrences.</value>
		[global::Enterprise.Serialization.DataAttribute("processed_occurrences", global::Enterprise.Serialization.DataSetType.Create)]
		public int? ProcessedOccurrences { protected internal set; get; }
		/// <summary>
		/// Date scheduling frequency.
		/// </summary>
		/// <value>The frequency.</value>
		[global::Enterprise.Serialization.DataAttribute("frequency", global::Enterprise.Serialization.DataSetType.Create)]
		public global::Enterprise.Enum<DateFrequency> Frequency { protected internal set; get; }
		/// <summary>
		/// Days between execution attemts.
		/// </summary>
		/// <value>The interval.</value>
		[global::Enterprise.Serialization.DataAttribute("interval", global::Enterprise.Serialization.DataSetType.Create)]
		public int? Interval { protected internal set; get; }
		/// <summary>
		/// Days of the month to execute. The schedule can contain month days from 1 to 31. Except when Frequency is set to QuarterlyLastDayOfMonth, AnnualLastDayOfMonth or FirstAndFifteenthDayOfMonth in which case, all Days values are ignored. Format: value, ...
		/// </summary>
		/// <value>The days.</value>
		[global::Enterprise.Serialization.DataProperty("days", global::Enterprise.Serialization.DataSetType.Create, global::Enterprise.Serialization.DataSetType.None)]
		public List<byte> Days{ protected internal set; get; }
		/// <summary>
		/// Days of the week to execute. The schedule can contain days from Sunday to Saturday. Format: value, ...
		/// </summary>
		/// <value>The weekdays.</value>
		[global::Enterprise.Serialization.DataProperty("weekdays", global::Enterprise.Serialization.DataSetType.Create, global::Enterprise.Serialization.DataSetType.None)]
		public List<DayOfWeek> Weekdays{ protected internal set; get; }
		/// <summary>
		/// Weeks of the month to execute. The schedule can contain weeks from 1 to 4. Format: value, ...
		/// </summary>
		/// <value>The weeks.</value>
		[global::Enterprise.Serialization.DataProperty("weeks", global::Enterprise.Serialization.DataSetType.Create, global::Enterprise.Serialization.DataSetType.None)]
		public List<byte> Weeks{ protected internal set; get; }
		/// <summary>
		/// Months of the year to execute. The schedule can contain months from January to December. Except when Frequency is set to AnnualFixedDayOfYear, in which case, all Days values are ignored. Format: value, ...
		/// </summary>
		/// <value>The months.</value>
		[global::Enterprise.Serialization.DataProperty("months", global::Enterprise.Serialization.DataSetType.Create, global::Enterprise.Serialization.DataSetType.None)]
		public List<MonthOfYear> Months{ protected internal set; get; }

		#endregion
	}

	/// <summary>
	/// Task process schedule data capsule.
	/// </summary>
	[global::Enterprise.Serialization.DataRoot("schedule")]
	public class TaskScheduleRequest
	{
		#region Interface

		/// <summary>
		/// Execution schedule range start date.
		/// </summary>
		/// <value>From.</value>
		[global::Enterprise.Serialization.DataAttribute("from", global::Enterprise.Serialization.DataSetType.Create, Format="date")]
		public DateTime? From { set; protected internal get; }
		/// <summary>
		/// Execution schedule range end date.
		/// </summary>
		/// <value>Thru.</value>
		[global::Enterprise.Serialization.DataAttribute("thru", global::Enterprise.Serialization.DataSetType.Create, Format="date")]
		public DateTime? Thru { set; protected internal get; }
		/// <summary>
		/// Maximum number of occurrences scheduled.
		/// </summary>
		/// <value>The max occurrences.</value>
		[global::Enterprise.Serialization.DataAttribute("max_occurrences", global::Enterprise.Serialization.DataSetType.Create)]
		public int? MaxOccurrences { set; protected internal get; }
		/// <summary>
		/// Date scheduling frequency.
		/// </summary>
		/// <value>The frequency.</value>
		[global::Enterprise.Serialization.DataAttribute("frequency", global::Enterprise.Serialization.DataSetType.Create)]
		public global::Enterprise.Enum<DateFrequency> Frequency { set; protected internal get; }
		/// <summary>
		/// Days between execution attemts.
		/// </summary>
		/// <value>The interval.</value>
		[global::Enterprise.Serialization.DataAttribute("interval", global::Enterprise.Serialization.DataSetType.Create)]
		public int? Interval { set; protected internal get; }

		#endregion
	}
}
