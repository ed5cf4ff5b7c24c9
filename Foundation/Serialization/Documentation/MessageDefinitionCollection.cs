/*
 * A list of message definitions that also satisfies IMessageDefinitionCollection. It adds no
 * behavior of its own, and each constructor hands its argument to the matching List<T>
 * constructor.
 */
namespace Foundation.Serialization.Documentation
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    
    [DataObject()]
    public class MessageDefinitionCollection : List<IMessageDefinition>, IMessageDefinitionCollection, IReadOnlyList<IMessageDefinition>, IEnumerable<IMessageDefinition>, IEnumerable, IReadOnlyCollection<IMessageDefinition>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MessageDefinitionCollection()
        {
            
        }
        
        /// <summary>
        /// Only preallocates room: the list still starts empty, and a negative capacity throws as
        /// it does for List&lt;T&gt;.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MessageDefinitionCollection(Int32 capacity) : base(capacity)
        {
            
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MessageDefinitionCollection(IEnumerable<IMessageDefinition> collection) : base(collection)
        {
            
        }
    }
}
