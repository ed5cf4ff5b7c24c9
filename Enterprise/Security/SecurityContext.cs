/*
 * SecurityContext maps a sid root and a SecurityContext contract with a domain, a principal and an
 * OpenIdentifier.
 */
using System.Runtime.Serialization;
using Enterprise.Serialization;

namespace Enterprise.Security
{
    [DataRoot("sid")]
    [DataContract(Namespace = "urn:enterprise:security", Name = "SecurityContext")]
    public class SecurityContext
    {
        private string principal;
        private OpenIdentifier sid;
        private string domain;

        public SecurityContext()
        { }

        public SecurityContext(string domain, OpenIdentifier sid)
        { }

        [DataMember]
        [DataProperty("domain", Set = DataSetType.Content | DataSetType.Inherit)]
        public string Domain
        {
            set { domain = value; }
        }
        /// <summary>
        /// Serialized as id by the DataProperty mapping, while DataMember, lacking a Name, uses the
        /// property name SecurityIdentifier.
        /// </summary>
        [DataMember]
        [DataProperty("id", Set = DataSetType.Content | DataSetType.Inherit)]
        public OpenIdentifier SecurityIdentifier
        {
            set { sid = value; }
        }
        [DataMember]
        [DataProperty("principal", Set = DataSetType.Content | DataSetType.Inherit)]
        public string Principal
        {
            set { principal = value; }
        }
    }
}
