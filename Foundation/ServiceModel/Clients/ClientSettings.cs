using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;

using Foundation.Collections;
using Foundation.Log;
using Foundation.Serialization;

namespace Foundation.ServiceModel.Clients
{
    /// <summary>
    /// Provides an object model for client settings.
    /// </summary>
    [DataObject]
    public class ClientSettings : ClientProperties, IClientSettings
    {
        #region ClientSettings() Constructors

        /// <summary>
        /// Initializes a new instance of the <c>ClientSettings</c> object.
        /// </summary>
        public ClientSettings()
        {
        }

        #endregion ClientSettings() Constructors

        #region UserAgent Property

        /// <summary>
        /// Gets or sets the user agent for the client application.
        /// </summary>
        [DataProperty("user_agent")]
        public String UserAgent { get; set; }
        #endregion UserAgent Property

        #region Culture Property

        /// <summary>
        /// Gets or sets a collection of cultures for an application.
        /// </summary>
        [DataProperty("culture")]
        public IClientCultureCollection Culture { get; set; }
        #endregion Culture Property

        #region Language Property

        /// <summary>
        /// Gets or sets a collection of languages for an application.
        /// </summary>
        [DataProperty("language")]
        public IClientCultureCollection Language { get; set; }
        #endregion Language Property

        #region Location Property

        /// <summary>
        /// Gets or sets the client's location.
        /// </summary>
        [DataProperty("location")]
        public IClientLocationInformation Location { get; set; }
        #endregion Location Property

        #region Time Property

        /// <summary>
        /// Gets or sets the client's timezone and time.
        /// </summary>
        [DataProperty("time")]
        public IClientTimeInformation Time { get; set; }
        #endregion Time Property

        #region Hardware Property

        /// <summary>
        /// Gets or sets the client's hardware information.
        /// </summary>
        [DataProperty("hardware")]
        public IClientHardwareInformation Hardware { get; set; }
        #endregion Hardware Property

        #region Software Property

        /// <summary>
        /// Gets or sets the client's software information.
        /// </summary>
        [DataProperty("software")]
        public IClientSoftwareInformation Software { get; set; }
        #endregion Software Property

        #region Network Property

        /// <summary>
        /// Gets or sets the client's network information.
        /// </summary>
        [DataProperty("network")]
        public IClientNetworkInformation Network { get; set; }
        #endregion Network Property

        #region ClientCertificate Property

        /// <summary>
        /// Gets or sets the client's certificate.
        /// </summary>
        public X509Certificate2 ClientCertificate { get; set; }
        #endregion ClientCertificate Property
    }
}
