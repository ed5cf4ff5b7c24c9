/*
 * Presents a string-keyed dictionary of protected features, built on AnomalyDictionary, as
 * IProtectedFeatures, serialized under the "anomaly" root. Its interface members are implemented
 * explicitly, so they are reachable only through an IProtectedFeatures reference, not on the class
 * itself. Each is a get-only auto-property with no initializer, and the empty constructor assigns
 * none of them, so each returns null.
 */
using System;
using System.Runtime.CompilerServices;
using Core.Anomalies;
using Core.Consumer.Public;
using Enterprise.Serialization;

namespace Core.Consumer.Security
{
    [DataRoot("anomaly")]
    public class ProtectedFeaturesAnomaly : AnomalyDictionary<String, IProtectedFeature>, IProtectedFeatures
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProtectedFeaturesAnomaly()
        {
        }

        /// <summary>
        /// Unlike the other members, which each yield a single IProtectedFeature, this one yields a
        /// whole requirement collection.
        /// </summary>
        IFeatureRequirementCollection IProtectedFeatures.GlobalRequirements
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
        }

        IProtectedFeature IProtectedFeatures.Statements
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
        }

        IProtectedFeature IProtectedFeatures.Transfer
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
        }

        IProtectedFeature IProtectedFeatures.BillPayment
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
        }

        IProtectedFeature IProtectedFeatures.RemoteDeposit
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
        }

        IProtectedFeature IProtectedFeatures.CreditScore
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
        }

        IProtectedFeature IProtectedFeatures.CardManagement
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
        }

        IProtectedFeature IProtectedFeatures.WesternUnionSend
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
        }

        IProtectedFeature IProtectedFeatures.WesternUnionReceive
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
        }

        IProtectedFeature IProtectedFeatures.PersonToPerson
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
        }
    }
}
