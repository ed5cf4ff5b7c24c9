/*
 * Set of holiday dates; IsHoliday drops the time of day before lookup, so a stored midnight entry
 * matches any time on that day.
 */
using System;
using System.Collections.Generic;
using Enterprise.Serialization;

namespace Core.Consumer.Calendar
{
	[DataRoot]
	public class HolidayCollection : HashSet<DateTime>, IHolidayCollection
	{
		public bool IsHoliday(DateTime date) => this.Contains(date.Date);
		public HolidayCollection() { }

		public HolidayCollection(IEnumerable<DateTime> values) : base(values) { }
	}
}
