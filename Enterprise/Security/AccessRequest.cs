/*
 * Data-contract types for access checks. An AccessRequest carries a domain, path, permission set,
 * numeric permissions, channel and resource instance. AccessRequestCollection groups requests as a
 * list, and AccessResponse carries an access level and two outcome flags. Each type has both a
 * DataRoot name for Enterprise.Serialization and a DataContract name in the same namespace.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Enterprise.Serialization;
using System.Runtime.Serialization;

namespace Enterprise.Security
{
    [DataRoot("access_request")]
    [DataContract(Namespace = "urn:enterprise:security", Name = "AccessRequest")]
    public class AccessRequest
    {
        private string domain;
        private string path;
        private string permissionSet;
        private int permissions;
        private string channel;
        private SecureResourceInstance instance;
        public AccessRequest()
        { }
        public AccessRequest(string acl, Access permissions)
        {
        }
        public AccessRequest(string acl, int permissions)
        {
        }
        [DataMember]
        [DataProperty("domain", Set = DataSetType.Content | DataSetType.Inherit)]
        public string Domain
        {
            set { domain = value; }
        }
        [DataMember]
        [DataProperty("path", Set = DataSetType.Content | DataSetType.Inherit)]
        public string Path
        {
            set { path = value; }
        }
        /// <summary>
        /// Mapped with DataAttribute as permission_set, unlike the other members, which use
        /// DataProperty with Content | Inherit.
        /// </summary>
        [DataMember]
        [DataAttribute("permission_set")]
        public string PermissionSet
        {
            set { permissionSet = value; }
        }
        /// <summary>
        /// Held as a plain int, while the second constructor accepts the Access type instead.
        /// </summary>
        [DataMember]
        [DataProperty("permissions", Set = DataSetType.Content | DataSetType.Inherit)]
        public int Permissions
        {
            set { permissions = value; }
        }
        [DataMember]
        [DataProperty("channel", Set = DataSetType.Content | DataSetType.Inherit)]
        public string Channel
        {
            set { channel = value; }
        }
        [DataMember]
        [DataProperty("instance", Set = DataSetType.Content | DataSetType.Inherit)]
        public SecureResourceInstance Instance
        {
            set { instance = value; }
        }
    }
    [DataRoot("access_requests")]
    [DataContract(Namespace = "urn:enterprise:security", Name = "AccessRequestCollection")]
    public class AccessRequestCollection : List<AccessRequest>
    {
        public AccessRequestCollection()
        { }
        /// <summary>
        /// Forwards to List&lt;T&gt;(int), which throws ArgumentOutOfRangeException for a negative
        /// capacity.
        /// </summary>
        public AccessRequestCollection(int capacity)
            : base(capacity)
        { }
        /// <summary>
        /// List&lt;T&gt;(IEnumerable&lt;T&gt;) copies the items in enumeration order and throws
        /// ArgumentNullException when the collection is null.
        /// </summary>
        public AccessRequestCollection(IEnumerable<AccessRequest> collection)
            : base(collection)
        { }
    }
    [DataRoot("access_response")]
    [DataContract(Namespace = "urn:enterprise:security", Name = "AccessResponse")]
    public class AccessResponse
    {
        private AccessLevel level;
        [DataMember]
        [DataAttribute("level")]
        public AccessLevel Level
        {
            set { level = value; }
        }
        /// <summary>
        /// Success and WasDenied have no DataMember, so DataContract serialization leaves them out
        /// and only Level is written under that contract.
        /// </summary>
        public bool Success
        { get; set; }
        public bool WasDenied
        { get; set; }
    }
}
