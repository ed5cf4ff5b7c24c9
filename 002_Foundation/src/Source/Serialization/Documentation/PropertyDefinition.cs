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
        private Boolean _docs;
        private String _title;
        private String _description;
        private Object _value;
        private IDocumentSectionCollection _sections;
        
        [DataProperty("name")]
        public String Name { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        [DataProperty("definition")]
        public IMessageDefinitionReference Definition { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        [DataProperty("patchable")]
        public Boolean Patchable { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        [DataProperty("title")]
        public String Title { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        [DataProperty("description")]
        public String Description { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        [DataProperty("example_value")]
        public Object ExampleValue { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        [DataProperty("documentation")]
        public IDocumentSectionCollection Documentation { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
    }
}
