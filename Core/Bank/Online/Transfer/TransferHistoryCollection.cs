/*
 * Holds an ordered, resizable list of TransferOccurrence entries, adding nothing to List beyond
 * its three constructors and a serialization root name.
 */
using System.Collections.Generic;

using Enterprise.Serialization;

namespace Bank.Online.Transfer
{
	/// <summary>
	/// The root name is the same "upcoming" used by FutureTransferCollection, so both lists
	/// serialize under one root name.
	/// </summary>
	[DataRoot("upcoming")]
	public class TransferHistoryCollection : List<TransferOccurrence>
	{
		#region Constructors

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public TransferHistoryCollection()
		{
		}

		/// <param name="capacity"></param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public TransferHistoryCollection(int capacity)
			: base(capacity)
		{
		}

		/// <param name="collection"></param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public TransferHistoryCollection(IEnumerable<TransferOccurrence> collection)
			: base(collection)
		{
		}

		#endregion
	}
}
