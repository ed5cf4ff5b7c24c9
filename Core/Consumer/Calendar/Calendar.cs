/*
 * Calendar data with an optional from/thru date range, a maximum date, eligible weekdays and
 * holidays, each kept in a backing field behind a settable property.
 */
using System;
using Enterprise.Serialization;

namespace Core.Consumer.Calendar
{
	[DataRoot]
	public class Calendar : ICalendar
	{
		private DateTime? from;
		private DateTime? thru;
		private DateTime? maximumDate;
		private WeekDayCollection weekdays;
		private IHolidayCollection holidays;

		/// <summary>
		/// The three dates are nullable, so any of them may be absent, and each is tagged with
		/// Format = "date".
		/// </summary>
		[DataProperty("from", DataSetType.InseparableFromDataSet, DataSetType.Always, Format = "date")]
		public DateTime? From { get => from; set => from = value; }

		[DataProperty("thru", DataSetType.InseparableFromDataSet, DataSetType.Always, Format = "date")]
		public DateTime? Thru { get => thru; set => thru = value; }

		[DataProperty("maximum_date", DataSetType.InseparableFromDataSet, DataSetType.Always, Format = "date")]
		public DateTime? MaximumDate { get => maximumDate; set => maximumDate = value; }

		/// <summary>
		/// The property EligibleWeekdays is backed by the field weekdays and maps to the
		/// "eligible_weekdays" key.
		/// </summary>
		[DataProperty("eligible_weekdays", DataSetType.InseparableFromDataSet, DataSetType.Always)]
		public WeekDayCollection EligibleWeekdays { get => weekdays; set => weekdays = value; }

		[DataProperty("holidays", DataSetType.InseparableFromDataSet, DataSetType.Always)]
		public IHolidayCollection Holidays { get => holidays; set => holidays = value; }
	}
}
