/*
 * Points at a message definition by namespace and name rather than holding it. It adds how that
 * use of the type is qualified: nullability, whether it is an enum, and, for collections, the
 * format and a further reference to the element type.
 */
namespace Foundation.Serialization.Documentation
{
    using System;
    using System.Runtime.CompilerServices;
    
    [DataObject()]
    public class MessageDefinitionReference : IMessageDefinitionReference
    {
        private String _namespace;
        private String _name;
        /// <summary>
        /// Boolean? gives three states, so "not stated" stays apart from an explicit false.
        /// </summary>
        private Boolean? _null;
        private Boolean? _enum;
        private CollectionFormat? _format;
        private IMessageDefinitionReference _collection;
        
        [DataProperty("namespace")]
        public String Namespace { get => _namespace; [MethodImpl(MethodImplOptions.NoInlining)] set { _namespace = value; } }
        
        [DataProperty("name")]
        public String Name { get => _name; [MethodImpl(MethodImplOptions.NoInlining)] set { _name = value; } }
        
        [DataProperty("nullable")]
        public Boolean? Nullable { get => _null; [MethodImpl(MethodImplOptions.NoInlining)] set { _null = value; } }
        
        [DataProperty("enum")]
        public Boolean? IsEnum { get => _enum; [MethodImpl(MethodImplOptions.NoInlining)] set { _enum = value; } }
        
        [DataProperty("collection_format")]
        public CollectionFormat? CollectionFormat { get => _format; [MethodImpl(MethodImplOptions.NoInlining)] set { _format = value; } }
        
        /// <summary>
        /// A list of lists can be expressed as a reference whose CollectionDefinition is another
        /// collection reference; the chain ends at a null.
        /// </summary>
        [DataProperty("collection_definition")]
        public IMessageDefinitionReference CollectionDefinition { get => _collection; [MethodImpl(MethodImplOptions.NoInlining)] set { _collection = value; } }
    }
}
