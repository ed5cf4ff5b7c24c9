/*
 * Distance unit enum; Miles is 0, so it is the default value.
 */
using System.Runtime.Serialization;

namespace Enterprise.Geography
{
	[DataContract(Name = nameof(GeographicUnit), Namespace = "urn:enterprise:geography")]
	public enum GeographicUnit
	{
		[EnumMember]
		Miles = 0x00,
		[EnumMember]
		Kilometers = 0x01
	}
}
