using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Enterprise.Layouts;
using Enterprise.Messaging;
using Enterprise.Messaging.Http;
using Enterprise.Security;
using Enterprise.Serialization;

namespace Bank.Online.Security
{
    /// <summary>
    /// Represents a request to change the challenge strength of a session.
    /// </summary>
    [DataRoot("request")]
    [DataContract(Name="ChallengeStrengthRequest", Namespace="urn:bank:online:security")]
    public class ChallengeStrengthRequest
    {
        #region Fields

        private SecurityToken sequence;
        private ChallengeFrequency? frequency;
        private ChallengeStrength? strength;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a token identifying a request sequence; when provided this instance shall only represent a change in challenge strength on that is associated with the token.
        /// </summary>
        [DataMember]
        [DataProperty("sequence", DataSetType.ReadWrite, DataSetType.Enforced)]
        public SecurityToken Sequence
        {
            get { return this.sequence; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // assign value
                this.sequence = value;
            }
        }

        /// <summary>
        /// Gets or sets the frequency of the challenge (per sequence or per request).
        /// </summary>
        [DataMember]
        [DataProperty("frequency", DataSetType.ReadWrite, DataSetType.Enforced)]
        public ChallengeFrequency? Frequency
        {
            get { return this.frequency; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // assign value
                this.frequency = value;
            }
        }

        /// <summary>
        /// Gets or sets the challenge strength being requested.
        /// </summary>
        [DataMember]
        [DataProperty("strength", DataSetType.ReadWrite, DataSetType.Enforced)]
        public ChallengeStrength? Strength
        {
            get { return this.strength; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // assign value
                this.strength = value;
            }
        }
        #endregion
    }
}
