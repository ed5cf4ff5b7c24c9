/*
 * Keeps feature visibility as one flags value, serialized as flags under root visibility and
 * contract HiddenFeatures. Each boolean property calls Set with its own member, and Set passes
 * that member's integer and the boolean to SetFlags by reference on _flags.
 */
using System;
using Enterprise;
using Enterprise.Serialization;
using System.Runtime.Serialization;

namespace Bank.Online.Security
{
    [DataContract(Name = "HiddenFeatures", Namespace = "urn:bank:online:security")]
    [DataRoot("visibility")]
    public class FeatureVisibilitySettings
    {
        private Enum<FeatureVisibility> _flags;

        [DataMember, DataAttribute("flags", Format = "d")]
        public Enum<FeatureVisibility> Flags { get { return this._flags; } protected internal set { this._flags = value; } }

        /// <summary>
        /// Write-only, like its siblings; read state back through Flags.
        /// </summary>
        public bool AccountSummary { set { this.Set(FeatureVisibility.AccountSummary, value); } }

        public bool BillPayments { set { this.Set(FeatureVisibility.BillPayments, value); } }

        public bool Transfers { set { this.Set(FeatureVisibility.Transfers, value); } }

        public bool PendingRunningBalance { set { this.Set(FeatureVisibility.PendingRunningBalance, value); } }

        public void Set(FeatureVisibility settings, bool value)
        {
            this.SetFlags(ref this._flags, (int)settings, value);
        }
    }
}
