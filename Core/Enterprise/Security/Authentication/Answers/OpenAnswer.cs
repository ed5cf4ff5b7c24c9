using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Enterprise;
using Enterprise.Serialization;

namespace Enterprise.Security.Authentication.Answers
{
    /// <summary>Answers an <c>OpenChallenge</c>.</summary>
    [ DataContract( Namespace = "urn:enterprise:security:authentication:answer" ),
      DataRoot( "open" ) ]
    public class OpenAnswer : ChallengeAnswer
    {
        #region Private Attributes
        /// <summary>Stores the ResponseType.</summary>
        private String                      __responseType = null;
        /// <summary>Stores the Content.</summary>
        private Dictionary<String, String>  __content      = null;
        /// <summary>Stores the Instructions.</summary>
        private String                      __instructions = null;
        #endregion

        #region Public Attributes
        /// <summary>Sets the response type.</summary>
        [ DataMember,
          DataAttribute( "type", DataSetType.Answer ) ]
        public String ResponseType { get { return __responseType; } set { __responseType = value; } }
        /// <summary>Sets the answer content.</summary>
        [ DataMember,
          DataProperty( "content", DataSetType.Answer, DataSetType.Challenge ) ]
        public Dictionary<String, String> Content { get { return __content; } set { __content = value; } }
        /// <summary>Sets the answer instructions.</summary>
        [ DataMember,
          DataProperty( "instructions", DataSetType.Answer, DataSetType.Challenge ) ]
        public String Instructions { get { return __instructions; } set { __instructions = value; } }
        #endregion
    }
}
