/*
 * Set of PaymentProcessingStatus values serialized under the data root "statuses"; because it is a
 * HashSet, adding a status that is already present leaves the set unchanged.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Core.Consumer.P2P.Payments
{
	[DataRoot("statuses")]
	public class PaymentProcessingStatusCollection: HashSet<PaymentProcessingStatus>
	{
		#region Object creation

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PaymentProcessingStatusCollection()
			: base()
		{
			// Do nothing...
		}

		#endregion
	}
}
