/*
 * List of feature requirements that also serves as IFeatureRequirementCollection, serialized under
 * the "requirements" root; each constructor hands straight to List, starting empty, with a
 * capacity, or copied from a sequence.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Core.Consumer.Security
{
    [DataRoot("requirements")]
    public class FeatureRequirementCollection : List<IFeatureRequirement>, IFeatureRequirementCollection
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FeatureRequirementCollection()
        {
        }

        /// <summary>
        /// A negative capacity makes List throw ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FeatureRequirementCollection(Int32 capacity) : base(capacity)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FeatureRequirementCollection(IEnumerable<IFeatureRequirement> collection) : base(collection)
        {
        }
    }
}
