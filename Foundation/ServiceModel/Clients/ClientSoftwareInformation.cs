using System;
using Foundation.Serialization;

namespace Foundation.ServiceModel.Clients
{
    /// <summary>
    /// Provides the software information for a client.
    /// </summary>
    [DataObject("software")]
    public class ClientSoftwareInformation : ClientProperties, IClientSoftwareInformation
    {
        #region ClientSoftwareInformation() Constructors

        /// <summary>
        /// Initializes a new instance of the <c>ClientSoftwareInformation</c> object.
        /// </summary>
        public ClientSoftwareInformation()
        {
        }

        #endregion ClientSoftwareInformation() Constructors

        #region Application Property

        /// <summary>
        /// Gets or sets the client's application version information.
        /// </summary>
        [DataProperty("application")]
        public IClientComponentVersion Application { get; set; }
        #endregion Application Property

        #region Framework Property

        /// <summary>
        /// Gets or sets the client's framework version information. This contains an application's
        /// platform identifier, longform build version and framework version information.
        /// </summary>
        [DataProperty("framework")]
        public IClientComponentVersion Framework { get; set; }
        #endregion Framework Property

        #region OperatingSystem Property

        /// <summary>
        /// Gets or sets the client's operating system information.
        /// </summary>
        [DataProperty("operating_system")]
        public IClientComponentVersion OperatingSystem { get; set; }
        #endregion OperatingSystem Property
    }
}
