using System;
using System.Security;

using Enterprise;
using Enterprise.Serialization;

namespace Core.VersionInfo
{
    /// <summary>Version information that has been reported anomalously.</summary>
    [ DataRoot( "anomaly" )]
    public class VersionInformationAnomaly : Anomalies.Anomaly, IVersionInformation
    {
        #region Properties
        /// <summary>Gets the latest current version.</summary>
        String IVersionInformation.Current { get; }
        /// <summary>Gets whether the current version is obsolete.</summary>
        String IVersionInformation.Obsolete { get; }
        /// <summary>Gets what to do when obsolete.</summary>
        Enum<ApplicationUpdateAction> IVersionInformation.UpdateAction { get; }
        #endregion
    }
}
