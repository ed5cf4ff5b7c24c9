/*
 * Set of DayOfWeek values; as a HashSet it drops duplicates, so Monday, Monday, Friday yields two
 * entries.
 */
using System;
using System.Collections.Generic;
using Enterprise.Serialization;

namespace Core.Consumer.Calendar
{
	[DataRoot("weekdays")]
	public class WeekDayCollection : HashSet<DayOfWeek>
	{
		public WeekDayCollection() { }

		public WeekDayCollection(IEnumerable<DayOfWeek> values) : base(values) { }
	}
}
