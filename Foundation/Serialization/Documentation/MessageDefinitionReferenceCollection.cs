/*
 * A list of message definition references that also satisfies
 * IMessageDefinitionReferenceCollection. The class has only pass-through constructors, so all
 * adding, removing and indexing comes from List<T>.
 */
namespace Foundation.Serialization.Documentation
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    
    [DataObject()]
    public class MessageDefinitionReferenceCollection : List<IMessageDefinitionReference>, IMessageDefinitionReferenceCollection, IReadOnlyList<IMessageDefinitionReference>, IEnumerable<IMessageDefinitionReference>, IEnumerable, IReadOnlyCollection<IMessageDefinitionReference>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MessageDefinitionReferenceCollection()
        {
            
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MessageDefinitionReferenceCollection(Int32 capacity) : base(capacity)
        {
            
        }
        
        /// <summary>
        /// Copies the item references at construction, so later changes to the source sequence do
        /// not reach this list; a null source throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MessageDefinitionReferenceCollection(IEnumerable<IMessageDefinitionReference> collection) : base(collection)
        {
            
        }
    }
}
