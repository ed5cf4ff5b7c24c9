using Enterprise.Serialization;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Core.Consumer.P2P.Payments
{
    /// <summary>
    /// Represents an HTTP representation of a collection of payment.
    /// </summary>
    [DataRoot()]
    public class P2PPaymentCollection : List<IP2PPayment>, IP2PPaymentCollection
    {
        #region Constructors

        /// <summary>
        /// Initializes an instance of P2PPaymentCollection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public P2PPaymentCollection()
        {
        }

        /// <summary>
        /// Initializes an instance of P2PPaymentCollection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public P2PPaymentCollection(int capacity) : base(capacity)
        {
        }

        /// <summary>
        /// Initializes an instance of P2PPaymentCollection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public P2PPaymentCollection(IEnumerable<IP2PPayment> collection) : base(collection)
        {
        }

        #endregion Constructors
    }
}
