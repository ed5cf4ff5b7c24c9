/*
 * An Ack response saying whether a security challenge is needed and which protection applies to
 * the target system. Both values can be set only inside this assembly.
 */
using Enterprise;
using Enterprise.Serialization;
using Enterprise.ServiceModel;

namespace Bank.Online.Security
{
    [DataRoot("response")]
    public class ProtectedSystemResponse : Ack
    {
        private bool? _requires;
        private ProtectedSystemInformation _protection;

        public ProtectedSystemResponse()
        { }

        public ProtectedSystemResponse(bool success) : base(success)
        { }

        /// <summary>
        /// Passes a status code and an optional message, null by default, on to Ack.
        /// </summary>
        public ProtectedSystemResponse(int statusCode, string message = null) : base(statusCode, message)
        { }

        /// <summary>
        /// It is nullable, so leaving it unset is different from false; it is written through
        /// SetNullableProperty.
        /// </summary>
        [DataProperty("requires_challenge")]
        public bool? RequiresSecurityChallenge
        {
            get { return _requires; }
            internal set { this.SetNullableProperty(ref _requires, value); }
        }

        [DataProperty("protected_system")]
        public ProtectedSystemInformation SystemProtection
        {
            get { return _protection; }
            internal set { this.SetProperty(ref _protection, value); }
        }
    }
}
