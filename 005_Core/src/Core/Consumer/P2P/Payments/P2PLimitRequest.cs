using Enterprise.Serialization;
using System;
using System.Runtime.CompilerServices;

namespace Core.Consumer.P2P.Payments
{
    [DataRoot("limits")]
    public class P2PLimitRequest
    {
        string accountValue;
        Nullable<Decimal> amountValue;
        Nullable<Decimal> originalAmountValue;
        DateTime sendOnValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public P2PLimitRequest()
        {
        }

        [DataProperty("account", DataSetType.ReadWrite)]
        public string Account
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [DataProperty("amount", DataSetType.ReadWrite)]
        public Nullable<Decimal> Amount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [DataProperty("original_amount", DataSetType.ReadWrite)]
        public Nullable<Decimal> OriginalAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [DataProperty("send_on", DataSetType.ReadWrite)]
        public DateTime SendOn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
    }
}
