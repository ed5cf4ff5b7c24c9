/*
 * A list of enum member definitions that also satisfies IEnumDefinitionCollection, so it can be
 * assigned to MessageDefinition.EnumValues; its constructors only forward to List<T>.
 */
namespace Foundation.Serialization.Documentation
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    
    [DataObject()]
    public class EnumDefinitionCollection : List<IEnumDefinition>, IEnumDefinitionCollection, IReadOnlyList<IEnumDefinition>, IEnumerable<IEnumDefinition>, IEnumerable, IReadOnlyCollection<IEnumDefinition>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EnumDefinitionCollection()
        {
            
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EnumDefinitionCollection(Int32 capacity) : base(capacity)
        {
            
        }
        
        /// <summary>
        /// Copies the given items into a new list; as with List&lt;T&gt;, a null collection throws
        /// ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EnumDefinitionCollection(IEnumerable<IEnumDefinition> collection) : base(collection)
        {
            
        }
    }
}
