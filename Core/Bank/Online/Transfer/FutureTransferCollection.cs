using System.Collections.Generic;

using Enterprise.Serialization;

namespace Bank.Online.Transfer
{
	/// <summary>
	/// Collection of secure instance of a payload designated for processing at a
	/// designated point in time in the future.
	/// </summary>
	[DataRoot("upcoming")]
	public class FutureTransferCollection : List<FutureTransfer>
	{
		#region Constructors

		/// <summary>
		/// The three constructors only forward to List&lt;FutureTransfer&gt; and add no checks, so
		/// null or repeated transfers are accepted and items keep insertion order rather than being
		/// sorted by scheduled time.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public FutureTransferCollection()
		{
		}

		/// <param name="capacity"></param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public FutureTransferCollection(int capacity)
			: base(capacity)
		{
		}

		/// <param name="collection"></param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public FutureTransferCollection(IEnumerable<FutureTransfer> collection)
			: base(collection)
		{
		}

		#endregion
	}
}
