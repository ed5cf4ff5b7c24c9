/*
 * Describes one protected feature, serialized under the root "protected_feature": its availability
 * and the collection of requirements that govern it, both bound by DataProperty.
 */
using System;
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Core.Consumer.Security
{
    [DataRoot("protected_feature")]
    public class ProtectedFeature : IProtectedFeature
    {
        FeatureAvailability availability;
        IFeatureRequirementCollection requirements;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProtectedFeature()
        {
        }

        /// <summary>
        /// Unlike the other two properties, Enabled has no DataProperty attribute and no setter; as
        /// a get-only auto-property it can be assigned only from a constructor.
        /// </summary>
        public Boolean Enabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
        }

        [DataProperty("availability")]
        public FeatureAvailability Availability
        {
            get { return availability; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { availability = value; }
        }

        [DataProperty("requirements")]
        public IFeatureRequirementCollection Requirements
        {
            get { return requirements; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { requirements = value; }
        }
    }
}
