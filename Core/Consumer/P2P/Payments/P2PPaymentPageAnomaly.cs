using Core.Anomalies;
using Enterprise.Serialization;
using System;
using System.Runtime.CompilerServices;

namespace Core.Consumer.P2P.Payments
{
    /// <summary>
    /// Represents a service anomaly generated in response to queries on payment pages.
    /// </summary>
    [DataRoot("anomaly")]
    public class P2PPaymentPageAnomaly : Anomaly, IP2PPaymentPage
    {
        /// <summary>
        /// Initializes an instance of P2PPaymentPageAnomaly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public P2PPaymentPageAnomaly()
        {
        }

        /// <summary>
        /// Gets or sets an indicator describing whether this is the last page in the paging sequence.
        /// </summary>
        Nullable<bool> IP2PPaymentPage.End
        {
            // End is always null, so paging code must not read a missing flag as either "more
            // pages" or "last page".
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Gets or sets the collection of payments represented by this page.
        /// </summary>
        IP2PPaymentCollection IP2PPaymentPage.Payments
        {
            // Payments is always null rather than an empty collection, so check for null before
            // iterating.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
    }
}
