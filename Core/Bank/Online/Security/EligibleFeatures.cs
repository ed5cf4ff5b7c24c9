/*
 * Describes which features a user may use. Allow holds a set of FeatureAccess values and is
 * serialized as the allow attribute. The boolean and TransferDirection properties beside it carry
 * no serialization attributes.
 */
using System;
using Enterprise;
using Enterprise.Serialization;
using System.Runtime.Serialization;

namespace Bank.Online.Security
{
    [DataContract(Name = "EligibleFeatures", Namespace = "hurn:bank:online:security")]
    [DataRoot("permissions")]
    public class EligibleFeatures
    {

        private Enum<FeatureAccess> _allow;

        /// <summary>
        /// Its Format is d, which as a .NET enum format string means the decimal value rather than
        /// the name.
        /// </summary>
        [DataMember, DataAttribute("allow", Format = "d")]
        public Enum<FeatureAccess> Allow { get; protected internal set; }

        public bool General { get; }

        public bool Pending { get; }

        public bool Posted { get; }

        /// <summary>
        /// Transfers is a direction rather than a flag: None, From, To or Both.
        /// </summary>
        public TransferDirection Transfers { get; }

        public bool BillPayments { get; }

        public bool Statements { get; }

        public bool ChangeAddress { get; }

        public bool RemoteDeposit { get; }

        public bool EStatements { get; }

        public bool WesternUnionSend { get; }

        public bool WesternUnionReceive { get; }

        public bool OrderCustomDebitCard { get; }

        public bool CardManagement { get; }

        public bool CreditScore { get; }
    }
}
