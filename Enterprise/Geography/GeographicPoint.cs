using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Enterprise.Serialization;

namespace Enterprise.Geography {
	/// <summary>
	/// Represents a geographic location.
	/// </summary>
	[DataRoot("point")]
	[DataContract(Name="GeographicPoint", Namespace="urn:enterprise:geography")]
	public class GeographicPoint {

		/// <summary>
		/// The average radius of the Earth in miles.
		/// </summary>
		public const double EarthRadiusInMiles = 3956;

		/// <summary>
		/// The average radius of the Earth in kilometers.
		/// </summary>
		public const double EarthRadiusInKilometers = 6367;

		/// <summary>
		/// Represents the latitude of the geographic location.
		/// </summary>
		private decimal _latitude;

		/// <summary>
		/// Gets or sets the latitude of the geographic location.
		/// </summary>
		[DataMember]
		[DataAttribute("lat", DataSetType.Content)]
		public decimal Latitude { get { return _latitude; }[MethodImpl(MethodImplOptions.NoInlining)]set { _latitude = value; } }

		/// <summary>
		/// Represents the longitude of the geographic location.
		/// </summary>
		private decimal _longitude;

		/// <summary>
		/// Gets or sets the longitude of the geographic location.
		/// </summary>
		[DataMember]
		[DataAttribute("long", DataSetType.Content)]
		public decimal Longitude { get { return _longitude; }[MethodImpl(MethodImplOptions.NoInlining)]set { _longitude = value; } }

		/// <summary>
		/// Represents the elevation of the geographic location.
		/// </summary>
		private decimal? _elevation;

		/// <summary>
		/// Gets or sets the elevation of the geographic location.
		/// </summary>
		[DataMember]
		[DataAttribute("elevation", DataSetType.Content)]
		public decimal? Elevation { get { return _elevation; }[MethodImpl(MethodImplOptions.NoInlining)]set { _elevation = value; } }

		/// <summary>
		/// Initializes a new instance of the <see cref="GeographicPoint" />
		/// class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public GeographicPoint() {}

		/// <summary>
		/// Initializes a new instance of the <see cref="GeographicPoint" />
		/// class.
		/// </summary>
		/// <param name="latitude">
		/// The latitude of the geographic location.
		/// </param>
		/// <param name="longitude">
		/// The longitude of the geographic location.
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public GeographicPoint(decimal latitude, decimal longitude) {
			_latitude = latitude;
			_longitude = longitude;
		}
	}
}
