/*
 * Records one named limited-access password with its uri and its creation, last-access and revoked
 * times. The public data sits in auto-properties whose setters are internal, or private for Uri.
 */
using System;
using Enterprise.Serialization;
using System.Runtime.Serialization;

namespace Bank.Online.Security
{
    [DataContract(Name = "LimitedAccessPassword", Namespace = "urn:bank:online:security")]
    [DataRoot("limited_access_password")]
    public class LimitedAccessPassword
    {
        /// <summary>
        /// This Guid has no data-member attribute, so it stays apart from the serialized
        /// properties.
        /// </summary>
        internal Guid _oid;
        private DateTime _created;
        private DateTime? _last;
        private DateTime? _revoked;
        private string _name;
        private string _password;

        [DataMember, DataProperty("uri")]
        public string Uri { get; private set; }

        [DataMember, DataProperty("created")]
        public DateTime Created { get; internal set; }

        /// <summary>
        /// LastAccessed and Revoked are nullable and may be absent, while Created, a plain
        /// DateTime, always holds a value.
        /// </summary>
        [DataMember, DataProperty("last_accessed")]
        public DateTime? LastAccessed { get; internal set; }

        [DataMember, DataProperty("revoked")]
        public DateTime? Revoked { get; internal set; }

        [DataMember, DataProperty("name")]
        public string Name { get; internal set; }

        [DataMember, DataProperty("password")]
        public string Password { get; internal set; }
    }
}
