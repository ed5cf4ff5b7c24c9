/*
 * Holds one requirement record, serialized under the root "requirement": a uri, a name,
 * instructions, an effective time and a self-service flag, each bound to a wire name by
 * DataProperty. Because the class derives from a string-to-object Dictionary, an instance can also
 * carry arbitrary keyed entries beside these typed properties. The typed setters write only their
 * own fields and leave the dictionary's entries untouched.
 */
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
        /// <summary>
        /// These are nullable so that an absent value stays distinct from DateTime.MinValue or
        /// false.
        /// </summary>
        DateTime? effective;
        Boolean? canSelfService;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FeatureRequirement()
        {
        }

        [DataProperty("uri")]
        public String Uri
        {
            get { return uri; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { uri = value; }
        }

        [DataProperty("name")]
        public String Name
        {
            get { return name; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { name = value; }
        }

        [DataProperty("instructions")]
        public String Instructions
        {
            get { return instructions; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { instructions = value; }
        }

        [DataProperty("effective")]
        public DateTime? Effective
        {
            get { return effective; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { effective = value; }
        }

        /// <summary>
        /// The wire name is "self_service", not the property name.
        /// </summary>
        [DataProperty("self_service")]
        public Boolean? CanSelfService
        {
            get { return canSelfService; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { canSelfService = value; }
        }
    }
}
