/*
 * Describes a user's transaction protection: the chosen behavior and when it was set, the minimum
 * SystemTrustLevel, and the enrollment and availability dates. All are serialized as attributes,
 * and only derived types and this assembly can set them.
 */
using System;
using Enterprise;
using Enterprise.Serialization;
using Enterprise.ServiceModel;
using System.Runtime.Serialization;

namespace Bank.Online.Security
{
    [DataRoot("transaction_protection")]
    [DataContract(Name = "TransactionProtectionProfile", Namespace = "urn:bank:online:security")]
    public class TransactionProtectionProfile
    {

        private TransactionProtectionBehavior _behavior;
        private DateTime? _behaviorDate;
        private SystemTrustLevel _minimumTrust;
        private DateTime? _enrolled;
        private DateTime? _available;

        /// <summary>
        /// An unset Behavior is Default, the zero value of TransactionProtectionBehavior.
        /// </summary>
        [DataMember, DataAttribute("behavior")]
        public TransactionProtectionBehavior Behavior { get; protected internal set; }

        [DataMember, DataAttribute("behavior_set")]
        public DateTime? BehaviorSet { get; protected internal set; }

        [DataMember, DataAttribute("minimum_trust")]
        public SystemTrustLevel MinimumTrust { get; protected internal set; }

        /// <summary>
        /// EnrolledOn and AvailableOn are nullable and stay null until set.
        /// </summary>
        [DataMember, DataAttribute("enrolled")]
        public DateTime? EnrolledOn { get; protected internal set; }

        [DataMember, DataAttribute("available")]
        public DateTime? AvailableOn { get; protected internal set; }
    }
}
