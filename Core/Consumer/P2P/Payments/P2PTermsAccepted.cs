/*
 * Holds one optional acceptance timestamp under the data root "terms_accepted" and exposes it
 * through IP2PTermsAccepted.
 */
using System;
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Core.Consumer.P2P.Payments
{
	[DataRoot("terms_accepted")]
	public class P2PTermsAccepted: IP2PTermsAccepted
	{
		#region Instance states

		private DateTime? accepted;

		#endregion

		#region Object creation

		[MethodImpl(MethodImplOptions.NoInlining)]
		public P2PTermsAccepted()
		{
			// Do nothing...
		}

		#endregion

		#region Instance properties

		/// <summary>
		/// Mapped as "accepted" in both the persisted and transfer data sets; null means no time is
		/// set, which is also the state right after construction.
		/// </summary>
		[DataProperty("accepted", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public DateTime? Accepted { get { return accepted; } [MethodImpl(MethodImplOptions.NoInlining)] set { accepted = value; } }

		#endregion
	}
}
