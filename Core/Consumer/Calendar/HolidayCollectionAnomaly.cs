/*
 * Holiday set used as an anomaly; IsHoliday answers with whatever the inherited SafeReturn gives
 * for bool.
 */
using System;
using Core.Anomalies;
using Enterprise.Serialization;

namespace Core.Consumer.Calendar
{
	[DataRoot("holidays")]
	public class HolidayCollectionAnomaly : AnomalyCollection<DateTime>, IHolidayCollection
	{
		public bool IsHoliday(DateTime date) => this.SafeReturn<bool>();
	}
}
