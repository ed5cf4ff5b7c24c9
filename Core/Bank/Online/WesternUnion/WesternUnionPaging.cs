namespace Bank.Online.WesternUnion
{
	/// <summary>
	/// Provides an object model of Western Union paging information.
	/// </summary>

	public class WesternUnionPaging
	{
		private int? offset;
		private int? max;

		/// <summary>
		/// The starting point for a paged list.
		/// </summary>

		[Enterprise.Serialization.DataProperty("offset", Enterprise.Serialization.DataSetType.Read, Enterprise.Serialization.DataSetType.Write)]
		public int? Offset

		{
			get { return offset; }
			set
			{
				offset = value;
			}
		}

		/// <summary>
		/// The maximum number of items.
		/// </summary>

		[Enterprise.Serialization.DataProperty("max", Enterprise.Serialization.DataSetType.Read, Enterprise.Serialization.DataSetType.Write)]
		public int? Max

		{
			get { return max; }
			set
			{
				max = value;
			}
		}
	}
}
