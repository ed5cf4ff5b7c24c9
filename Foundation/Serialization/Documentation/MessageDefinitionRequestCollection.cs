/*
 * A list of message definition requests, marked with a DataObject attribute under the name
 * "requests".
 */
namespace Foundation.Serialization.Documentation
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    
    [DataObject("requests")]
    public class MessageDefinitionRequestCollection : List<MessageDefinitionRequest>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MessageDefinitionRequestCollection()
        {
            
        }
    }
}
