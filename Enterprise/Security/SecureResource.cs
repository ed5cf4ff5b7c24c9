/*
 * Describes a secured resource as a type string paired with an OpenIdentifier. Each value is
 * exposed through a plain get/set property that carries both a DataContract member and an
 * Enterprise.Serialization mapping under the root secure_resource.
 */
using System;
using System.Xml.Serialization;
using Enterprise.Serialization;
using System.Runtime.Serialization;

namespace Enterprise.Security
{  
    [DataRoot("secure_resource")]
    [DataContract(Namespace = "urn:enterprise:security", Name = "SecureResourceInstance")]
    public class SecureResourceInstance
    {
        private string type;
        private OpenIdentifier id;

        public SecureResourceInstance()
        { }

        public SecureResourceInstance(string type, OpenIdentifier id)
        {
        }

        /// <summary>
        /// Both properties combine the same DataSetType flags with a bitwise OR, Content | Inherit,
        /// and differ only in their mapped names, type and id.
        /// </summary>
        [DataMember]
        [DataProperty("type", Set = DataSetType.Content | DataSetType.Inherit)]
        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        [DataMember]
        [DataProperty("id", Set = DataSetType.Content | DataSetType.Inherit)]
        public OpenIdentifier Id
        {
            get { return id; }
            set { id = value; }
        }
    }    
}
