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

        public Boolean Enabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
        }

        [DataProperty("availability")]
        public FeatureAvailability Availability
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        [DataProperty("requirements")]
        public IFeatureRequirementCollection Requirements
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }
    }
}
