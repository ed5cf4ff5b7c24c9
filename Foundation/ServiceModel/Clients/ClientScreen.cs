using System;
using Foundation.Serialization;

namespace Foundation.ServiceModel.Clients
{
    /// <summary>
    /// Provides an object model for screen information.
    /// </summary>
    [DataObject]
    public class ClientScreen : ClientProperties, IClientScreen
    {
        #region ClientScreen() Constructors

        /// <summary>
        /// Initializes a new instance of the <c>ClientScreen</c> object.
        /// </summary>
        public ClientScreen()
        {
        }

        #endregion ClientScreen() Constructors

        #region Identifier Property

        /// <summary>
        /// Gets or sets the identifier of the client screen device.
        /// </summary>
        [DataProperty("identifier")]
        public String Identifier { get; set; }
        #endregion Identifier Property

        #region Orientation Property

        /// <summary>
        /// Gets or sets the orientation of the client screen device.
        /// </summary>
        [DataProperty("orientation")]
        public String Orientation { get; set; }
        #endregion Orientation Property

        #region NativeResolution Property

        /// <summary>
        /// Gets or sets the native screen dimensions of the client screen device.
        /// </summary>
        [DataProperty("native_resolution")]
        public IClientComponentArea NativeResolution { get; set; }
        #endregion NativeResolution Property

        #region EffectiveResolution Property

        /// <summary>
        /// Gets or sets the effective screen dimensions of the client screen device.
        /// </summary>
        [DataProperty("effective_resolution")]
        public IClientComponentArea EffectiveResolution { get; set; }
        #endregion EffectiveResolution Property

        #region PixelDensity Property

        /// <summary>
        /// Gets or sets the pixel density of the client screen device.
        /// </summary>
        [DataProperty("pixel_density")]
        public IClientComponentSize PixelDensity { get; set; }
        #endregion PixelDensity Property
    }
}
