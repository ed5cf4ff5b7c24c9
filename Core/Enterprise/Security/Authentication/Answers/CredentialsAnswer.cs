using System;
using System.Runtime.Serialization;

using Enterprise;
using Enterprise.Serialization;

namespace Enterprise.Security.Authentication.Answers
{
    /// <summary>Answers a <c>CredentialsChallenge</c>.</summary>
    [ DataContract( Namespace = "urn:enterprise:security:authentication:answer" ),
      DataRoot( "credentials" ) ]
    public class CredentialsAnswer : ChallengeAnswer
    {
        #region Private Attributes
        /// <summary>Stores the ResponseTo.</summary>
        private String   __responseTo = null;
        /// <summary>Stores the Type.</summary>
        private String   __type = null;
        /// <summary>Stores the Subject.</summary>
        private String   __subject = null;
        /// <summary>Stores the Verify.</summary>
        private String   __verify = null;
        /// <summary>Stores the Method.</summary>
        private String   __method = null;
        /// <summary>Stores the Key.</summary>
        private String   __key = null;
        /// <summary>Stores the Tag.</summary>
        private String   __tag = null;
        /// <summary>Stores the KeyCode.</summary>
        private String   __keyCode = null;
        /// <summary>Stores the Accepted.</summary>
        private Nullable<Boolean> __accepted = null;
        #endregion
        #region Public Attributes
        /// <summary>Sets the identity of the challenge to which this answer is a response.</summary>
        [DataMember,
         DataAttribute( "response_to", DataSetType.Answer )]
        public String ResponseTo { get { return __responseTo; } set { __responseTo = value; } }
        /// <summary>Sets the credentials type the answer corresponds to.</summary>
        [DataMember,
         DataAttribute( "type", DataSetType.Answer )]
        public String Type { get { return __type; } set { __type = value; } }
        /// <summary>Sets the credentials subject the answer corresponds to.</summary>
        [DataMember,
         DataAttribute( "subject", DataSetType.Answer )]
        public String Subject { get { return __subject; } set { __subject = value; } }
        /// <summary>Sets the verification being reported.</summary>
        [DataMember,
         DataAttribute( "verify", DataSetType.Answer )]
        public String Verify { get { return __verify; } set { __verify = value; } }
        /// <summary>Sets the method by which the user-supplied credentials are
        /// being reported.</summary>
        [DataMember,
         DataAttribute( "method", DataSetType.Answer )]
        public String Method { get { return __method; } set { __method = value; } }
        /// <summary>Sets the key being returned.</summary>
        [DataMember,
         DataAttribute( "key", DataSetType.Answer )]
        public String Key { get { return __key; } set { __key = value; } }
        /// <summary>Sets the tag identifying the credential.</summary>
        [DataMember,
         DataAttribute( "tag", DataSetType.Answer )]
        public String Tag { get { return __tag; } set { __tag = value; } }
        /// <summary>Sets the key code being returned.</summary>
        [DataMember,
         DataAttribute( "key_code", DataSetType.Answer )]
        public String KeyCode { get { return __keyCode; } set { __keyCode = value; } }
        /// <summary>Sets whether or not the credentials have been accepted.</summary>
        [DataMember,
         DataAttribute( "accept", DataSetType.Answer )]
        public Nullable<Boolean> Accepted { get { return __accepted; } set { __accepted = value; } }
        #endregion
    }
}
