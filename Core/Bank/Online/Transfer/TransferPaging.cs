/*
 * Holds paging values under the paging root: two string bounds, after and before, plus an offset
 * and a max count, all with public setters.
 */
using Enterprise.Serialization;

namespace Bank.Online.Transfer
{
	[DataRoot("paging")]
	public class TransferPaging
	{
		#region Private Members

		private string after;
		private string before;
		/// <summary>
		/// Both are nullable ints, so unset means null; no setter checks ranges or combinations, so
		/// negative or conflicting values pass through unchanged.
		/// </summary>
		private int? offset;
		private int? max;

		#endregion

		#region Public Members

		[DataAttribute("after", DataSetType.ExpressionRequest)]
		public string After
		{
			get { return this.after; }
			set { this.after = value; }
		}

		[DataAttribute("before", DataSetType.ExpressionRequest)]
		public string Before
		{
			get { return this.before; }
			set { this.before = value; }
		}

		[DataAttribute("offset", DataSetType.ExpressionRequest)]
		public int? Offset
		{
			get { return this.offset; }
			set { this.offset = value; }
		}

		[DataAttribute("max", DataSetType.ExpressionRequest)]
		public int? Max
		{
			get { return this.max; }
			set { this.max = value; }
		}

		#endregion
	}
}
