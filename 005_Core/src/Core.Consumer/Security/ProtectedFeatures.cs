using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Core.Consumer.Security
{
    [DataRoot("protected_features")]
    public class ProtectedFeatures : Dictionary<String, IProtectedFeature>, IProtectedFeatures
    {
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
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        [DataProperty("statements")]
        public IProtectedFeature Statements
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        [DataProperty("transfer")]
        public IProtectedFeature Transfer
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        [DataProperty("bill_pay")]
        public IProtectedFeature BillPayment
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        [DataProperty("remote_deposit")]
        public IProtectedFeature RemoteDeposit
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        [DataProperty("credit_score")]
        public IProtectedFeature CreditScore
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        [DataProperty("card_management")]
        public IProtectedFeature CardManagement
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        [DataProperty("wu_send")]
        public IProtectedFeature WesternUnionSend
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        [DataProperty("wu_receive")]
        public IProtectedFeature WesternUnionReceive
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        [DataProperty("p2p")]
        public IProtectedFeature PersonToPerson
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }
    }
}
