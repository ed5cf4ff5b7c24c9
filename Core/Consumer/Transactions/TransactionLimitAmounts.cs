/*
 * Holds usage totals for a day and for a month, an amount and a count for each, as four nullable
 * fields behind plain properties. Enterprise.Serialization attributes map these properties to
 * named entries under a usage root, marked for both the In and Out data sets.
 */
using Enterprise.Serialization;


namespace Core.Consumer.Transactions
{
	[DataRoot("usage")]
	public class TransactionLimitAmounts
	{
		/// <summary>
		/// Nullable fields keep a missing figure as null, distinct from a real zero.
		/// </summary>
		private decimal? _dailyAmount;
		private int? _dailyCount;
		private decimal? _monthlyAmount;
		private int? _monthlyCount;

		[DataProperty("daily_amount", DataSetType.In, DataSetType.Out)]
		public decimal? DailyAmount
		{
			get { return _dailyAmount; }
			set { _dailyAmount = value; }
		}
		[DataProperty("daily_count", DataSetType.In, DataSetType.Out)]
		public int? DailyCount
		{
			get { return _dailyCount; }
			set { _dailyCount = value; }
		}
		[DataProperty("monthly_amount", DataSetType.In, DataSetType.Out)]
		public decimal? MonthlyAmount
		{
			get { return _monthlyAmount; }
			set { _monthlyAmount = value; }
		}
		[DataProperty("monthly_count", DataSetType.In, DataSetType.Out)]
		public int? MonthlyCount
		{
			get { return _monthlyCount; }
			set { _monthlyCount = value; }
		}
	}

}
