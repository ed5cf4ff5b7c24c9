/*
 * Describes one message type for documentation: its identity (namespace, name, version),
 * human-readable text, its properties and enum values, and, for collection types, the format and
 * the definition of the element. Every member is a plain DataProperty with no validation or
 * cross-field checks, so any combination of values can be set.
 */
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
        /// <summary>
        /// Properties and EnumValues are separate collections, so a definition can carry either,
        /// both or neither.
        /// </summary>
        private IPropertyDefinitionCollection _properties;
        private IEnumDefinitionCollection _enums;
        /// <summary>
        /// Nullable, so an absent collection format stays distinct from every CollectionFormat
        /// value.
        /// </summary>
        private CollectionFormat? _format;
        /// <summary>
        /// Refers to another definition rather than embedding it, so nested element types are
        /// described by a chain of IMessageDefinitionReference objects.
        /// </summary>
        private IMessageDefinitionReference _collection;
        
        [DataProperty("namespace")]
        public String Namespace { get => _namespace; [MethodImpl(MethodImplOptions.NoInlining)] set { _namespace = value; } }
        
        [DataProperty("name")]
        public String Name { get => _name; [MethodImpl(MethodImplOptions.NoInlining)] set { _name = value; } }
        
        [DataProperty("version")]
        public String Version { get => _version; [MethodImpl(MethodImplOptions.NoInlining)] set { _version = value; } }
        
        [DataProperty("title")]
        public String Title { get => _title; [MethodImpl(MethodImplOptions.NoInlining)] set { _title = value; } }
        
        [DataProperty("description")]
        public String Description { get => _description; [MethodImpl(MethodImplOptions.NoInlining)] set { _description = value; } }
        
        [DataProperty("documentation")]
        public IDocumentSectionCollection Documentation { get => _docs; [MethodImpl(MethodImplOptions.NoInlining)] set { _docs = value; } }
        
        [DataProperty("properties")]
        public IPropertyDefinitionCollection Properties { get => _properties; [MethodImpl(MethodImplOptions.NoInlining)] set { _properties = value; } }
        
        [DataProperty("enum_values")]
        public IEnumDefinitionCollection EnumValues { get => _enums; [MethodImpl(MethodImplOptions.NoInlining)] set { _enums = value; } }
        
        [DataProperty("collection_format")]
        public CollectionFormat? CollectionFormat { get => _format; [MethodImpl(MethodImplOptions.NoInlining)] set { _format = value; } }
        
        [DataProperty("collection_definition")]
        public IMessageDefinitionReference CollectionDefinition { get => _collection; [MethodImpl(MethodImplOptions.NoInlining)] set { _collection = value; } }
    }
}
