using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Core.Consumer.Transactions
{
    [DataRoot("transaction_settings")]
    public class TransactionLimits
    {
        TransactionTypeLimits transfer;
        TransactionTypeLimits billPayment;
        TransactionTypeLimits remoteDeposit;
        TransactionTypeLimits westernUnionSend;
        TransactionTypeLimits westernUnionReceive;
        TransactionTypeLimits personToPerson;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TransactionLimits()
        {
        }

        [DataProperty("transfer")]
        public TransactionTypeLimits Transfer
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        [DataProperty("bill_pay")]
        public TransactionTypeLimits BillPayment
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        [DataProperty("remote_deposit")]
        public TransactionTypeLimits RemoteDeposit
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        [DataProperty("wu_send")]
        public TransactionTypeLimits WesternUnionSend
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        [DataProperty("wu_receive")]
        public TransactionTypeLimits WesternUnionReceive
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        [DataProperty("p2p")]
        public TransactionTypeLimits PersonToPerson
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }
    }
}
