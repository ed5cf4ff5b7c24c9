using System;
using System.Runtime.Serialization;

using Enterprise.Serialization;

namespace Core
{
    /// <summary>Describes the system.</summary>
    [ DataContract( Namespace = "urn:bank:online" ),
      DataRoot( "response" )]
    public class SystemInformation
    {
        #region Private Attributes
        /// <summary>Stores the CurrentUtcTime.</summary>
        private DateTime _currentTime;
        #endregion
        #region Public Attributes
        /// <summary>Sets the current time.</summary>
        [DataAttribute( "current_time", DataSetType.Request )]
        public DateTime CurrentUtcTime { get { return _currentTime; } set { _currentTime = value; } }
        #endregion
    }
}
