using System;
using System.Security;

using Enterprise;
using Enterprise.Serialization;

namespace Core.VersionInfo
{
    /// <summary>Check for obsolescence.</summary>
    [ DataRoot( "request" )]
    public class CheckVersionRequest
    {
        #region Private Attributes
        /// <summary>Stores the Application.</summary>
        private String __application = null; 
        /// <summary>Stores the OperatingSystem.</summary>
        private String __operatingSystem = null; 
        /// <summary>Stores the OsVersion.</summary>
        private String __osVersion = null; 
        /// <summary>Stores the Version.</summary>
        private String __version = null;
        #endregion

        #region Public Attributes
        /// <summary>Sets the application.</summary>
        [DataProperty( "application", DataSetType.Request, DataSetType.Response )]
        public String Application { get { return __application; } set { __application = value; } }
        /// <summary>Sets the operating system kind.</summary>
        [DataProperty( "operating_system", DataSetType.Request, DataSetType.Response )]
        public String Operating_System { get { return __operatingSystem; } set { __operatingSystem = value; } }
        /// <summary>Sets the operating system version.</summary>
        [DataProperty( "os_version", DataSetType.Request, DataSetType.Response )]
        public String OS_Version{ get { return __osVersion; } set { __osVersion = value; } }
        /// <summary>Sets the application version.</summary>
        [DataProperty( "version", DataSetType.Request, DataSetType.Response )]
        public String Version { get { return __version; } set { __version = value; } }
        #endregion
    }
}
