/*
 * Holds the description of one enum member: its name, value, title, free-text description and
 * documentation sections, each exposed as a DataProperty under a lowercase key such as "name" or
 * "documentation".
 */
namespace Foundation.Serialization.Documentation
{
    using System;
    using Foundation.Documentation;
    using System.Runtime.CompilerServices;
    
    [DataObject()]
    public class EnumDefinition : IEnumDefinition
    {
        private String _name;
        /// <summary>
        /// Typed as Object, so a member value of any underlying type can be stored; nothing here
        /// checks it against an enum.
        /// </summary>
        private Object _value;
        private String _title;
        private String _description;
        private IDocumentSectionCollection _docs;
        
        [DataProperty("name")]
        public String Name { get => _name; [MethodImpl(MethodImplOptions.NoInlining)] set { _name = value; } }
        
        [DataProperty("value")]
        public Object Value { get => _value; [MethodImpl(MethodImplOptions.NoInlining)] set { _value = value; } }
        
        [DataProperty("title")]
        public String Title { get => _title; [MethodImpl(MethodImplOptions.NoInlining)] set { _title = value; } }
        
        [DataProperty("description")]
        public String Description { get => _description; [MethodImpl(MethodImplOptions.NoInlining)] set { _description = value; } }
        
        [DataProperty("documentation")]
        public IDocumentSectionCollection Documentation { get => _docs; [MethodImpl(MethodImplOptions.NoInlining)] set { _docs = value; } }
    }
}
