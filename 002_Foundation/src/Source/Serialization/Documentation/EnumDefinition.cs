namespace Foundation.Serialization.Documentation
{
    using System;
    using Foundation.Documentation;
    using System.Runtime.CompilerServices;
    
    [DataObject()]
    public class EnumDefinition : IEnumDefinition
    {
        private String _name;
        private Object _value;
        private String _title;
        private String _description;
        private IDocumentSectionCollection _docs;
        
        [DataProperty("name")]
        public String Name { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        [DataProperty("value")]
        public Object Value { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        [DataProperty("title")]
        public String Title { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        [DataProperty("description")]
        public String Description { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        [DataProperty("documentation")]
        public IDocumentSectionCollection Documentation { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
    }
}
