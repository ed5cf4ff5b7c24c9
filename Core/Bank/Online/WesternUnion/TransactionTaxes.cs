/*
 * Holds the tax breakdown of an offering as five nullable values under a "taxes" root: an amount,
 * a rate and three parts. Clear sets each of them to zero rather than null.
 */
using Enterprise.Serialization;

namespace Bank.Online.WesternUnion
{
	/// <summary>
	/// Provides an object model for a transaction taxes model returned by the remittance service.
	/// </summary>

	[DataRoot("taxes")]

	public class TransactionTaxes
	{
		#region Fields

		private decimal? amount;
		private decimal? rate;
		private decimal? municipal;
		private decimal? state;
		private decimal? county;

		#endregion

		#region Constructors


		#endregion

		#region Properties


		[DataAttribute("amount", DataSetType.Read)]
		public decimal? Amount
		{
			get { return amount; }
			set
			{
				amount = value;
			}
		}

		[DataAttribute("rate", DataSetType.Read)]
		public decimal? Rate
		{
			get { return rate; }
			set
			{
				rate = value;
			}
		}

		[DataAttribute("municipal", DataSetType.Read)]
		public decimal? Municipal
		{
			get { return municipal; }
			set
			{
				municipal = value;
			}
		}

		[DataAttribute("state", DataSetType.Read)]
		public decimal? State
		{
			get { return state; }
			set
			{
				state = value;
			}
		}

		[DataAttribute("county", DataSetType.Read)]
		public decimal? County
		{
			get { return county; }
			set
			{
				county = value;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Clears all taxes values.
		/// </summary>

		internal void Clear()
		{
			// Rate is zeroed along with the amounts, so after Clear none of the five values is
			// null, and a cleared object looks the same as one with all-zero taxes.
			Amount = 0;
			Rate = 0;
			Municipal = 0;
			State = 0;
			County = 0;
		}

		#endregion
	}
}
