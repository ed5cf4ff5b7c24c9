namespace Foundation.Serialization.Documentation
{
    using System;
    using System.Runtime.CompilerServices;
    
    [DataObject()]
    public class MessageDefinitionReference : IMessageDefinitionReference
    {
        private String _namespace;
        private String _name;
        private Boolean? _null;
        private Boolean? _enum;
        private CollectionFormat? _format;
        private IMessageDefinitionReference _collection;
        
        [DataProperty("namespace")]
        public String Namespace { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        [DataProperty("name")]
        public String Name { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        [DataProperty("nullable")]
        public Boolean? Nullable { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        [DataProperty("enum")]
        public Boolean? IsEnum { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        [DataProperty("collection_format")]
        public CollectionFormat? CollectionFormat { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        [DataProperty("collection_definition")]
        public IMessageDefinitionReference CollectionDefinition { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
    }
}
