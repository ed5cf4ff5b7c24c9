using System.Runtime.Serialization;

namespace Enterprise.Security
{
	/// <summary>
	///     This type defines levels of access access.
	/// </summary>
	[DataContract(Name = nameof(AccessLevel), Namespace = "urn:enterprise:security")]
	public enum AccessLevel
	{
		/// <summary>
		/// Denied is negative and Granted highest, so comparisons rank Denied &lt; None &lt;
		/// Allowed &lt; Granted.
		/// </summary>
		[EnumMember]
		Denied = -1,

		/// <summary>
		///     One or more specified atomic access functions are either undefined or unknown.
		/// </summary>
		/// <value>0</value>
		[EnumMember]
		None = 0,

		[EnumMember]
		Allowed = 1,

		[EnumMember]
		Granted = 2
	}
}
