/*
 * Carries the three strings that identify a message definition to look up: namespace, name and
 * version. It is serialized as a data object named "request" with matching lowercase keys.
 */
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
        public String Namespace { get => _namespace; [MethodImpl(MethodImplOptions.NoInlining)] set { _namespace = value; } }
        
        [DataProperty("name")]
        public String Name { get => _name; [MethodImpl(MethodImplOptions.NoInlining)] set { _name = value; } }
        
        /// <summary>
        /// Nothing here requires any of the three values to be set.
        /// </summary>
        [DataProperty("version")]
        public String Version { get => _version; [MethodImpl(MethodImplOptions.NoInlining)] set { _version = value; } }
    }
}
