/*
 * Holds a token string with an optional expiry, a context and a verifier, plus a list type for
 * groups of tokens. Value is the element text and is marked LocalKey, which the class's
 * PrimaryKey(DataValue.LocalKey) refers to. The other three members map to attributes on the token
 * element. SecurityTokenCollection adds no behavior beyond List<SecurityToken>.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Enterprise.Serialization;

namespace Enterprise.Security
{
    [DataRoot("token")]
    [DataContract(Namespace = "urn:enterprise:security", Name = "SecurityToken")]
    [PrimaryKey(DataValue.LocalKey)]
    public class SecurityToken
    {
        /// <summary>
        /// Nullable, so a token can be built without any expiry value.
        /// </summary>
        private DateTime? expires;
        private string context;
        private string verifier;
        private string _value;

        public SecurityToken()
        { }

        public SecurityToken(string value)
        { }

        [DataMember]
        [DataAttribute("expires")]
        public DateTime? Expires
        {
            set { expires = value; }
        }

        [DataMember]
        [DataAttribute("context")]
        public string Context
        {
            set { context = value; }
        }

        [DataMember]
        [DataAttribute("verifier")]
        public string Verifier
        {
            set { verifier = value; }
        }

        /// <summary>
        /// Virtual, so a subclass can override how the key text is stored. It maps with DataText
        /// rather than DataAttribute like the three members above.
        /// </summary>
        [LocalKey]
        [DataMember]
        [DataText("value")]
        public virtual string Value
        { get { return _value; }
            set { _value = value; }
        }
    }

    [DataRoot("security_tokens")]
    [CollectionDataContract(Namespace = "urn:enterprise:security", Name = "SecurityTokenCollection")]
    public class SecurityTokenCollection : List<SecurityToken>
    {
        public SecurityTokenCollection()
        { }

        /// <summary>
        /// Capacity only presizes the list's storage, so Count is still zero after construction.
        /// </summary>
        public SecurityTokenCollection(int capacity)
            : base(capacity)
        { }

        /// <summary>
        /// Copies the given tokens into the new list in enumeration order.
        /// </summary>
        public SecurityTokenCollection(IEnumerable<SecurityToken> collection)
            : base(collection)
        { }
    }
}
