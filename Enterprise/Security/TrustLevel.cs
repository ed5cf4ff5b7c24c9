using System;
using System.Runtime.Serialization;

namespace Enterprise.Security
{
	/// <summary>
	///     This type defines levels of access authority assigned to a resource.
	/// </summary>
	[DataContract(Name = nameof(TrustLevel), Namespace = "urn:enterprise:security")]
	public enum TrustLevel
	{
		/// <summary>
		///     The *Instance* resource is Public and contains inaccessible data.
		/// </summary>
		/// <value>0</value>
		[EnumMember]
		None = 0,

		/// <summary>
		///     The *Instance* resource is Public and contains a Public value of <see cref="System.Byte" />.
		/// </summary>
		/// <value>1</value>
		[EnumMember]
		Minimal = 1,

		/// <summary>
		///     The *Instance* resource is Public and contains a Private value of <see cref="Byte" />.
		/// </summary>
		/// <value>2</value>
		[EnumMember]
		Low = 2,

		/// <summary>
		///     The *Instance* resource is Public and contains a Personal value of <see cref="Byte" />.
		/// </summary>
		/// <value>3</value>
		[EnumMember]
		MediumLow = 3,

		/// <summary>
		///     The *Instance* resource is Restricted and contains an unclassified value of <see cref="Byte" />.
		/// </summary>
		/// <value>4</value>
		[EnumMember]
		Medium = 4,

		/// <summary>
		///     The *Instance* resource is Restricted and contains a sensitive value of <see cref="Byte" />.
		/// </summary>
		/// <value>5</value>
		[EnumMember]
		MediumHigh = 5,

		/// <summary>
		///     The *Instance* resource is Restricted and contains a Confidential value of <see cref="Byte" />.
		/// </summary>
		/// <value>6</value>
		[EnumMember]
		High = 6,

		/// <summary>
		///     The *Server* resource is online and the actions are currently permitted by its configuration and
		///     the server is running in the native host environment.
		/// </summary>
		/// <value>7</value>
		[EnumMember]
		Full = 7
	}
}
