using System.Runtime.Serialization;

namespace Enterprise.Security
{
	///
	/// <summary>
	/// Represents how important a support device's lifecycle is and what should be done when the device is no longer supported.
	/// </summary>
	///
	[DataContract(Name="DeviceSupportLifecycle",Namespace="urn:enterprise:security")]
	public enum DeviceSupportLifecycle
		{
		/// <summary>
		/// Values rise by 100 from Full to EndOfLife, leaving numeric gaps between levels.
		/// </summary>
		[EnumMember]
		Full = 0,


		[EnumMember]
		Limited = 100,


		[EnumMember]
		NotSupported = 200,


		[EnumMember]
		EndOfLife = 300
		}
}
