using System;
using Enterprise;
using Enterprise.Serialization;

namespace Bank.Online.Security
{
    /// <summary>
    /// No DataContract is applied here, so only the DataAttribute-marked members are mapped onto
    /// protected_system.
    /// </summary>
    [DataRoot("protected_system")]
    public class ProtectedSystemInformation
    {

        private bool _blocking;
        private string _reason;
        private DateTime? _available;
        private Enum<SystemTrustLevel> _minimumTrust;

        /// <summary>
        /// Returns <c>true</c> when the target system is protected and not available because of the protection.
        /// </summary>
        [DataAttribute("blocking")]
        public bool Blocking { get; protected internal set; }

        [DataAttribute("reason")]
        public string Reason { get; protected internal set; }

        [DataAttribute("minimum_trust")]
        public Enum<SystemTrustLevel> MinimumTrust { get; protected internal set; }

        /// <summary>
        /// Nullable, so null means no availability time was given.
        /// </summary>
        [DataAttribute("available")]
        public DateTime? AvailableOn { get; protected internal set; }
    }
}
