/*
 * Anomaly form of IP2PTermsAccepted, serialized under the data root "anomaly".
 */
using System;
using System.Runtime.CompilerServices;
using Core.Anomalies;
using Enterprise.Serialization;

namespace Core.Consumer.P2P.Payments
{
	[DataRoot("anomaly")]
	public class P2PTermsAcceptedAnomaly: Anomaly, IP2PTermsAccepted
	{
		#region Instance properties

		/// <summary>
		/// Explicit and get-only, so it is reachable only through the interface; nothing here
		/// assigns it, and it has no DataProperty mapping.
		/// </summary>
		DateTime? IP2PTermsAccepted.Accepted { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		#endregion

		#region Object creation

		[MethodImpl(MethodImplOptions.NoInlining)]
		public P2PTermsAcceptedAnomaly()
		{
			// Do nothing...
		}

		#endregion
	}
}
