/*
 * Describes one property of a message for documentation: its serialized name, a reference to its
 * type, whether it may be patched, descriptive text, an example value and documentation sections.
 */
namespace Foundation.Serialization.Documentation
{
    using System;
    using Foundation.Documentation;
    using System.Runtime.CompilerServices;
    
    [DataObject()]
    public class PropertyDefinition : IPropertyDefinition
    {
        private String _name;
        private IMessageDefinitionReference _definition;
        /// <summary>
        /// Unlike the nullable flags on MessageDefinitionReference, this is a plain Boolean, so an
        /// unset property reads as false rather than as unknown.
        /// </summary>
        private Boolean _patchable;
        private String _title;
        private String _description;
        /// <summary>
        /// Typed as Object, so the example can be of whatever type the property's definition names;
        /// nothing checks that the two agree.
        /// </summary>
        private Object _value;
        private IDocumentSectionCollection _sections;
        
        [DataProperty("name")]
        public String Name { get => _name; [MethodImpl(MethodImplOptions.NoInlining)] set { _name = value; } }
        
        [DataProperty("definition")]
        public IMessageDefinitionReference Definition { get => _definition; [MethodImpl(MethodImplOptions.NoInlining)] set { _definition = value; } }
        
        [DataProperty("patchable")]
        public Boolean Patchable { get => _patchable; [MethodImpl(MethodImplOptions.NoInlining)] set { _patchable = value; } }
        
        [DataProperty("title")]
        public String Title { get => _title; [MethodImpl(MethodImplOptions.NoInlining)] set { _title = value; } }
        
        [DataProperty("description")]
        public String Description { get => _description; [MethodImpl(MethodImplOptions.NoInlining)] set { _description = value; } }
        
        [DataProperty("example_value")]
        public Object ExampleValue { get => _value; [MethodImpl(MethodImplOptions.NoInlining)] set { _value = value; } }
        
        [DataProperty("documentation")]
        public IDocumentSectionCollection Documentation { get => _sections; [MethodImpl(MethodImplOptions.NoInlining)] set { _sections = value; } }
    }
}
