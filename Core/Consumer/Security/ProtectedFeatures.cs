/*
 * Groups the protected features, serialized under the root "protected_features". It holds
 * requirements that apply across all features, plus one IProtectedFeature slot per named feature.
 * Each slot is a plain field exposed by a property whose DataProperty attribute sets its wire
 * name, and several of those names are abbreviated: "bill_pay", "wu_send", "wu_receive" and "p2p".
 * The class also derives from a string-keyed Dictionary of IProtectedFeature. Even so, the typed
 * setters write only their own fields and never add or replace dictionary entries, so a feature
 * set through a property is not visible by key, nor the reverse.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Core.Consumer.Security
{
    /// <summary>
    /// The class declares no constructor, so only the implicit parameterless one exists, and every
    /// field starts null until it is assigned.
    /// </summary>
    [DataRoot("protected_features")]
    public class ProtectedFeatures : Dictionary<String, IProtectedFeature>, IProtectedFeatures
    {
        /// <summary>
        /// These requirements sit at the top level rather than under any single feature.
        /// </summary>
        IFeatureRequirementCollection globalRequirements;
        IProtectedFeature statements;
        IProtectedFeature transfer;
        IProtectedFeature billPayment;
        IProtectedFeature remoteDeposit;
        IProtectedFeature creditScore;
        IProtectedFeature cardManagement;
        IProtectedFeature westernUnionSend;
        IProtectedFeature westernUnionReceive;
        IProtectedFeature personToPerson;

        [DataProperty("global_requirements")]
        public IFeatureRequirementCollection GlobalRequirements
        {
            get { return globalRequirements; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { globalRequirements = value; }
        }

        [DataProperty("statements")]
        public IProtectedFeature Statements
        {
            get { return statements; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { statements = value; }
        }

        [DataProperty("transfer")]
        public IProtectedFeature Transfer
        {
            get { return transfer; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { transfer = value; }
        }

        /// <summary>
        /// It uses the same wire name, "bill_pay", as TransactionLimits.BillPayment.
        /// </summary>
        [DataProperty("bill_pay")]
        public IProtectedFeature BillPayment
        {
            get { return billPayment; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { billPayment = value; }
        }

        [DataProperty("remote_deposit")]
        public IProtectedFeature RemoteDeposit
        {
            get { return remoteDeposit; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { remoteDeposit = value; }
        }

        [DataProperty("credit_score")]
        public IProtectedFeature CreditScore
        {
            get { return creditScore; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { creditScore = value; }
        }

        [DataProperty("card_management")]
        public IProtectedFeature CardManagement
        {
            get { return cardManagement; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { cardManagement = value; }
        }

        [DataProperty("wu_send")]
        public IProtectedFeature WesternUnionSend
        {
            get { return westernUnionSend; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { westernUnionSend = value; }
        }

        [DataProperty("wu_receive")]
        public IProtectedFeature WesternUnionReceive
        {
            get { return westernUnionReceive; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { westernUnionReceive = value; }
        }

        [DataProperty("p2p")]
        public IProtectedFeature PersonToPerson
        {
            get { return personToPerson; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { personToPerson = value; }
        }
    }
}
