/*
 * Declares TransferDirection, the ways a transfer may go, and FeatureAccess, the features that
 * EligibleFeatures.Allow draws from.
 */
using Enterprise.Aggregation;
using Enterprise.Serialization;
using System.Runtime.Serialization;

namespace Bank.Online.Security
{
    [DataContract(Name = "TransferDirection", Namespace = "hurn:bank:online:security")]
    public enum TransferDirection
    {
        None,
        From,
        To,
        Both
    }
    [Aggregate]
    [DataContract(Name = "FeatureAccess", Namespace = "hurn:bank:online:security")]
    public enum FeatureAccess
    {
        /// <summary>
        /// Values are implicit, from Transfers at 0 to CreditScore at 14, so inserting a member
        /// shifts every later number.
        /// </summary>
        Transfers,
        BillPayments,
        Payments,
        ImportedTransactions,
        PendingTransactions,
        PostedTransactions,
        Statements,
        ChangeAddress,
        RemoteDeposit,
        EStatements,
        WesternUnionSend,
        WesternUnionReceive,
        OrderCustomDebitCard,
        CardManagement,
        CreditScore
    }
}
