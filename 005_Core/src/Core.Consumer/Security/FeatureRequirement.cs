using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Core.Consumer.Security
{
    [DataRoot("requirement")]
    public class FeatureRequirement : Dictionary<String, Object>, IFeatureRequirement
    {
        String uri;
        String name;
        String instructions;
        DateTime? effective;
        Boolean? canSelfService;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FeatureRequirement()
        {
        }

        [DataProperty("uri")]
        public String Uri
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        [DataProperty("name")]
        public String Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        [DataProperty("instructions")]
        public String Instructions
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        [DataProperty("effective")]
        public DateTime? Effective
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        [DataProperty("self_service")]
        public Boolean? CanSelfService
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }
    }
}
