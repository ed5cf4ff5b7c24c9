/*
 * Collects one TransactionTypeLimits per transaction kind, serialized under the root
 * "transaction_settings": transfer, bill payment, remote deposit, wu_send, wu_receive and
 * person-to-person. These six wire names match the names ProtectedFeatures uses for the same
 * kinds. Statements, credit score and card management have feature slots there but no limits slot
 * here.
 */
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Core.Consumer.Transactions
{
    [DataRoot("transaction_settings")]
    public class TransactionLimits
    {
        /// <summary>
        /// Each field starts null. A null slot means no limits object has been assigned for that
        /// kind, so callers must check for null before reading any limit from it.
        /// </summary>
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
            get { return transfer; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { transfer = value; }
        }

        [DataProperty("bill_pay")]
        public TransactionTypeLimits BillPayment
        {
            get { return billPayment; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { billPayment = value; }
        }

        [DataProperty("remote_deposit")]
        public TransactionTypeLimits RemoteDeposit
        {
            get { return remoteDeposit; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { remoteDeposit = value; }
        }

        [DataProperty("wu_send")]
        public TransactionTypeLimits WesternUnionSend
        {
            get { return westernUnionSend; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { westernUnionSend = value; }
        }

        [DataProperty("wu_receive")]
        public TransactionTypeLimits WesternUnionReceive
        {
            get { return westernUnionReceive; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { westernUnionReceive = value; }
        }

        [DataProperty("p2p")]
        public TransactionTypeLimits PersonToPerson
        {
            get { return personToPerson; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { personToPerson = value; }
        }
    }
}
