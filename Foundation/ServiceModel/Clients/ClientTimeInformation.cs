using System;
using Foundation.Serialization;

namespace Foundation.ServiceModel.Clients
{
    /// <summary>
    /// Provides the information about a time zone.
    /// </summary>
    [DataObject]
    public class ClientTimeInformation : ClientProperties, IClientTimeInformation
    {
        #region ClientTimeInformation() Constructors

        /// <summary>
        /// Initializes a new instance of the <c>ClientTimeInformation</c> object.
        /// </summary>
        public ClientTimeInformation()
        {
        }

        #endregion ClientTimeInformation() Constructors

        #region Code Property

        /// <summary>
        /// Gets or sets the abbreviated name of the <see cref="IClientTimeInformation"/>.
        /// </summary>
        [DataProperty("code")]
        public String Code { get; set; }
        #endregion Code Property

        #region Current Property

        /// <summary>
        /// Gets or sets the current date and time of the <see cref="IClientTimeInformation"/>.
        /// </summary>
        [DataProperty("current")]
        public DateTimeOffset? Current { get; set; }
        #endregion Current Property

        #region Name Property

        /// <summary>
        /// Gets or sets the full name of the <see cref="IClientTimeInformation"/>.
        /// </summary>
        [DataProperty("name")]
        public String Name { get; set; }
        #endregion Name Property

        #region Offset Property

        /// <summary>
        /// Gets or sets the time's offset from UTC.
        /// </summary>
        [DataProperty("offset")]
        public TimeSpan? Offset { get; set; }
        #endregion Offset Property

        #region TimeZone Property

        /// <summary>
        /// Gets or sets a <see cref="TimeZoneInfo"/> instance for the current timezone.
        /// </summary>
        public TimeZoneInfo TimeZone { get; set; }
        #endregion TimeZone Property
    }
}
