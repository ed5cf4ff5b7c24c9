/*
 * Request holding a date range as two nullable bounds, from and thru, each written under its own
 * key; either end may be left null.
 */
using System;
using Enterprise.Serialization;

namespace Core.Consumer.Calendar
{
	[DataRoot("request")]
	public class CalendarRequest
	{
		private DateTime? from;
		private DateTime? thru;

		[DataProperty("from", DataSetType.InseparableFromDataSet, DataSetType.Always)]
		public DateTime? From { get => from; set => from = value; }

		[DataProperty("thru", DataSetType.InseparableFromDataSet, DataSetType.Always)]
		public DateTime? Thru { get => thru; set => thru = value; }
	}
}
