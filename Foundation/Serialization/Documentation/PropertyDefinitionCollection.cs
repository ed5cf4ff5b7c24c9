/*
 * A list of property definitions that also satisfies IPropertyDefinitionCollection, so it can fill
 * MessageDefinition.Properties. It behaves as List<T>, keeping duplicates and insertion order.
 */
namespace Foundation.Serialization.Documentation
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    
    [DataObject()]
    public class PropertyDefinitionCollection : List<IPropertyDefinition>, IPropertyDefinitionCollection, IReadOnlyList<IPropertyDefinition>, IEnumerable<IPropertyDefinition>, IEnumerable, IReadOnlyCollection<IPropertyDefinition>
    {
        /// <summary>
        /// Starts empty with the default List&lt;T&gt; capacity, which grows as items are added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PropertyDefinitionCollection()
        {
            
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PropertyDefinitionCollection(Int32 capacity) : base(capacity)
        {
            
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PropertyDefinitionCollection(IEnumerable<IPropertyDefinition> collection) : base(collection)
        {
            
        }
    }
}
