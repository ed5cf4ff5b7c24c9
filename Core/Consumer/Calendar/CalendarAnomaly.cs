/*
 * Anomaly counterpart to Calendar that throws nothing: every explicitly implemented ICalendar
 * member returns null, so callers must handle missing values.
 */
using System;
using Core.Anomalies;
using Enterprise.Serialization;

namespace Core.Consumer.Calendar
{
	[DataRoot]
	public class CalendarAnomaly : Anomaly, ICalendar
	{
		DateTime? ICalendar.MaximumDate => null;

		DateTime? ICalendar.From => null;

		DateTime? ICalendar.Thru => null;

		WeekDayCollection ICalendar.EligibleWeekdays => null;

		IHolidayCollection ICalendar.Holidays => null;
	}
}
