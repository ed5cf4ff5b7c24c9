namespace Foundation.Serialization.Documentation
{
    using System;
    using System.Runtime.CompilerServices;
    
    [DataObject("request")]
    public class MessageDefinitionRequest
    {
        private String _namespace;
        private String _name;
        private String _version;
        
        [DataProperty("namespace")]
        public String Namespace { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        [DataProperty("name")]
        public String Name { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        
        [DataProperty("version")]
        public String Version { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
    }
}
