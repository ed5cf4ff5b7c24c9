using System;
using System.Security;

using Enterprise;
using Enterprise.Serialization;

namespace Core.VersionInfo
{
    /// <summary>Version information.</summary>
    [ DataRoot( "version_information" )]
    public class VersionInformation : IVersionInformation
    {
        #region Private Attributes
        /// <summary>Stores the Current.</summary>
        private String __current = null;
        /// <summary>Stores the Obsolete.</summary>
        private String __obsolete = null;
        /// <summary>Stores the UpdateAction.</summary>
        private Enum<ApplicationUpdateAction> __updateAction = null;
        #endregion

        #region Public Attributes
        /// <summary>Gets or sets the latest current version.</summary>
        [DataProperty( "current", DataSetType.Request, DataSetType.Response )]
        public String Current { get { return __current; } set { __current = value; } }
        /// <summary>Gets or sets whether the current version is obsolete.</summary>
        [DataProperty( "obsolete", DataSetType.Request, DataSetType.Response )]
        public String Obsolete { get { return __obsolete; } set { __obsolete = value; } }
        /// <summary>Gets or sets what to do when obsolete.</summary>
        [DataProperty( "update_action", DataSetType.Request, DataSetType.Response )]
        public Enum<ApplicationUpdateAction> UpdateAction { get { return __updateAction; } set { __updateAction = value; } }
        #endregion
    }
}
