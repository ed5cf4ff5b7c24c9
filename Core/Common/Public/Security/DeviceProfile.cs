/*
 * Device description holding a tag string and a BiometricsAvailability value, both plain settable
 * properties mapped to the "tag" and "biometrics" keys.
 */
using Enterprise.Security;
using Enterprise.Serialization;

namespace Core.Common.Public.Security
{
	[DataRoot("device")]
	public class DeviceProfile
	{
		private string tag;
		private BiometricsAvailability biometrics;

		[DataProperty("tag", DataSetType.InseparableFromDataSet, DataSetType.Always)]
		public string Tag { get => tag; set => tag = value; }

		[DataProperty("biometrics", DataSetType.InseparableFromDataSet, DataSetType.Always)]
		public BiometricsAvailability Biometrics { get => biometrics; set => biometrics = value; }
	}
}
