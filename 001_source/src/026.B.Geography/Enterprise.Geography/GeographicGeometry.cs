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
		public GeographicPoint Location {[MethodImpl(MethodImplOptions.NoInlining)]set { } }

		/// <summary>
		/// Represents all the viewport of a location.
		/// </summary>
		private GeographicViewPort _viewPort;

		/// <summary>
		/// Gets or sets all the viewport of a distance.
		/// </summary>
		[DataMember]
		[DataProperty("viewport", DataSetType.Content, DataSetType.Inherit)]
		public GeographicViewPort ViewPort {[MethodImpl(MethodImplOptions.NoInlining)]set { } }

		/// <summary>
		/// Represents the boundary of a location.
		/// </summary>
		private GeographicBoundsCollection _bounds;

		/// <summary>
		/// Gets or sets the boundary of a location.
		/// </summary>
		[DataMember]
		[DataProperty("bounds", DataSetType.Content, DataSetType.Inherit)]
		public GeographicBoundsCollection Bounds {[MethodImpl(MethodImplOptions.NoInlining)]set { } }
	}
}
