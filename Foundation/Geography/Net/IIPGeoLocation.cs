namespace Foundation.Geography.Net
{
    using System.Runtime.CompilerServices;
    using Foundation.Serialization;

    /// <summary>
    /// Defines an interface for providing general information about an IP address.
    /// </summary>
    [DataObject( "location" )]
    public interface IIPGeoLocation
    {
        /// <summary>
        /// Returns the ISO geographic location code where the ip address resides.
        /// </summary>
        string ISOCode { [MethodImpl( MethodImplOptions.NoInlining )] get; }

        /// <summary>
        /// Returns the description of the device which the ip address is allocated to.
        /// </summary>
        string Description { [MethodImpl( MethodImplOptions.NoInlining )] get; }

        /// <summary>
        /// Returns the type of network which the ip resounder.
        /// </summary>
        NetworkType? NetworkType { [MethodImpl( MethodImplOptions.NoInlining )] get; }

        /// <summary>
        /// Returns the geographic coordinates of the ip address.
        /// </summary>
        GeographicPoint Coordinates { [MethodImpl( MethodImplOptions.NoInlining )] get; }

        /// <summary>
        /// Returns the subdivisions which the ip address is allocated within.
        /// </summary>
        GeographicSubdivisionCollection Subdivisions { [MethodImpl( MethodImplOptions.NoInlining )] get; }

        /// <summary>
        /// Returns the postal codes which the ip address is allocated within.
        /// </summary>
        GeographicBoundsCollection Boundaries { [MethodImpl( MethodImplOptions.NoInlining )] get; }
    }
}
