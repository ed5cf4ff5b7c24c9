using Enterprise.Serialization;
using System;
using System.Runtime.CompilerServices;

namespace Core.Consumer.P2P.Payments
{
    /// <summary>
    /// Represents an HTTP representation of a collection of payments.
    /// </summary>
    [DataRoot()]
    public class P2PPaymentPage : IP2PPaymentPage
    {
        Nullable<bool> endValue;
        IP2PPaymentCollection paymentsValue;

        /// <summary>
        /// Initializes an instance of P2PPaymentPage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public P2PPaymentPage()
        {
        }

        /// <summary>
        /// Gets or sets an indicator describing whether this is the last page in the paging sequence.
        /// </summary>
        [DataProperty("end", DataSetType.ReadWrite)]
        public Nullable<bool> End
        {
            get { return endValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { endValue = value; }
        }

        /// <summary>
        /// Gets or sets the collection of payments represented by this page.
        /// </summary>
        [DataProperty("payments", DataSetType.ReadWrite)]
        public IP2PPaymentCollection Payments
        {
            get { return paymentsValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { paymentsValue = value; }
        }
    }
}
