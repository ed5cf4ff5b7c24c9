using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Enterprise.Serialization;

namespace Enterprise.Geography {

	/// <summary>
	/// Represents a geographic viewport.
	/// </summary>
	[DataRoot("viewport")]
	[DataContract(Name="GeographicViewPort", Namespace="urn:enterprise:geography")]
	public class GeographicViewPort {

		/// <summary>
		/// Represents the northern boundary of the geographic viewport.
		/// </summary>
		private decimal _north;

		/// <summary>
		/// Gets or sets the northern boundary of the geographic viewport.
		/// </summary>
		[DataMember]
		[DataAttribute("north", DataSetType.Content)]
		public decimal North { get { return _north; }[MethodImpl(MethodImplOptions.NoInlining)]set { _north = value; } }

		/// <summary>
		/// Represents the southern boundary of the geographic viewport.
		/// </summary>
		private decimal _south;

		/// <summary>
		/// Gets or sets the southern boundary of the geographic viewport.
		/// </summary>
		[DataMember]
		[DataAttribute("south", DataSetType.Content)]
		public decimal South { get { return _south; }[MethodImpl(MethodImplOptions.NoInlining)]set { _south = value; } }

		/// <summary>
		/// Represents the eastern boundary of the geographic viewport.
		/// </summary>
		private decimal _east;

		/// <summary>
		/// Gets or sets the eastern boundary of the geographic viewport.
		/// </summary>
		[DataMember]
		[DataAttribute("east", DataSetType.Content)]
		public decimal East { get { return _east; }[MethodImpl(MethodImplOptions.NoInlining)]set { _east = value; } }

		/// <summary>
		/// Represents the western boundary of the geographic viewport.
		/// </summary>
		private decimal _west;

		/// <summary>
		/// Gets or sets the western boundary of the geographic viewport.
		/// </summary>
		[DataMember]
		[DataAttribute("west", DataSetType.Content)]
		public decimal West { get { return _west; }[MethodImpl(MethodImplOptions.NoInlining)]set { _west = value; } }

		/// <summary>
		/// The length of one degree and minute of latitude in miles.
		/// </summary>
		public const decimal LengthOfLatitudeDegreeInMiles = 69.172M;

		/// <summary>
		/// The length of one degree and minute of latitude in kilometers.
		/// </summary>
		public const decimal LengthOfLatitudeDegreeInKilometers = 111.325M;

		/// <summary>
		/// Initializes a new instance of the <see cref="GeographicViewPort" />
		/// class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public GeographicViewPort() {}
	}
}
