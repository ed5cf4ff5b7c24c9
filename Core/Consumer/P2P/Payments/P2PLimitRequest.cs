/*
 * Holds the inputs of a payment limit query as a data object tagged for serialization under the
 * root name "limits", with one named data property per field. Each property reads and writes its
 * backing field directly, with no validation or conversion.
 */
using Enterprise.Serialization;
using System;
using System.Runtime.CompilerServices;

namespace Core.Consumer.P2P.Payments
{
    [DataRoot("limits")]
    public class P2PLimitRequest
    {
        string accountValue;
        /// <summary>
        /// Null means no amount was set, which stays distinct from an explicit zero.
        /// </summary>
        Nullable<Decimal> amountValue;
        Nullable<Decimal> originalAmountValue;
        /// <summary>
        /// Unlike the two amounts, this is not nullable, so if it is never set it holds
        /// default(DateTime), 1/1/0001, rather than null.
        /// </summary>
        DateTime sendOnValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public P2PLimitRequest()
        {
        }

        [DataProperty("account", DataSetType.ReadWrite)]
        public string Account
        {
            get { return accountValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { accountValue = value; }
        }

        [DataProperty("amount", DataSetType.ReadWrite)]
        public Nullable<Decimal> Amount
        {
            get { return amountValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { amountValue = value; }
        }

        [DataProperty("original_amount", DataSetType.ReadWrite)]
        public Nullable<Decimal> OriginalAmount
        {
            get { return originalAmountValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { originalAmountValue = value; }
        }

        [DataProperty("send_on", DataSetType.ReadWrite)]
        public DateTime SendOn
        {
            get { return sendOnValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { sendOnValue = value; }
        }
    }
}
