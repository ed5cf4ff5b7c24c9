using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Enterprise.Serialization;

namespace Enterprise.Geography {

	/// <summary>
	/// Represents the geometry of the location.
	/// </summary>
	[DataRoot("geometry")]
	[DataContract(Name="GeographicGeometry", Namespace="urn:enterprise:geography")]
	public class GeographicGeometry {

		/// <summary>
		/// Represents all the locale of a location.
		/// </summary>
		private GeographicPoint _location;

		/// <summary>
		/// Gets or sets all the locale of a distance.
		/// </summary>
		[DataMember]
		[DataProperty("location", DataSetType.Content, DataSetType.Inherit)]
		public GeographicPoint Location { get { return _location; }[MethodImpl(MethodImplOptions.NoInlining)]set { _location = value; } }

		/// <summary>
		/// Represents all the viewport of a location.
		/// </summary>
		private GeographicViewPort _viewPort;

		/// <summary>
		/// Gets or sets all the viewport of a distance.
		/// </summary>
		[DataMember]
		[DataProperty("viewport", DataSetType.Content, DataSetType.Inherit)]
		public GeographicViewPort ViewPort { get { return _viewPort; }[MethodImpl(MethodImplOptions.NoInlining)]set { _viewPort = value; } }

		/// <summary>
		/// Represents the boundary of a location.
		/// </summary>
		private GeographicBoundsCollection _bounds;

		/// <summary>
		/// Gets or sets the boundary of a location.
		/// </summary>
		[DataMember]
		[DataProperty("bounds", DataSetType.Content, DataSetType.Inherit)]
		public GeographicBoundsCollection Bounds { get { return _bounds; }[MethodImpl(MethodImplOptions.NoInlining)]set { _bounds = value; } }
	}
}
