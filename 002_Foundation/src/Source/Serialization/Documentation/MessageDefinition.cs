namespace Foundation.Serialization.Documentation
{
    using System;
    using Foundation.Documentation;
    using System.Runtime.CompilerServices;
    
    [DataObject()]
    public class MessageDefinition : IMessageDefinition
    {
        private String _namespace;
        private String _name;
        private String _version;
        private String _title;
        private String _description;
        private IDocumentSectionCollection _docs;
        private IPropertyDefinitionCollection _properties;
        private IEnumDefinitionCollection _enums;
        private CollectionFormat? _format;
        private IMessageDefinitionReference _collection;
        
        [DataProperty("namespace")]
        public String Namespace { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        [DataProperty("name")]
        public String Name { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        [DataProperty("version")]
        public String Version { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        [DataProperty("title")]
        public String Title { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        [DataProperty("description")]
        public String Description { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        [DataProperty("documentation")]
        public IDocumentSectionCollection Documentation { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        [DataProperty("properties")]
        public IPropertyDefinitionCollection Properties { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        [DataProperty("enum_values")]
        public IEnumDefinitionCollection EnumValues { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        [DataProperty("collection_format")]
        public CollectionFormat? CollectionFormat { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        [DataProperty("collection_definition")]
        public IMessageDefinitionReference CollectionDefinition { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
    }
}
