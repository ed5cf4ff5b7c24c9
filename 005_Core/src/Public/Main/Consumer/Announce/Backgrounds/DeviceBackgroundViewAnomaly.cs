namespace Core.Consumer.Announce.Backgrounds
{
	using Core.Anomalies;

	using Enterprise.Serialization;

	using System.Runtime.CompilerServices;

	[DataRoot]
	public class DeviceBackgroundViewAnomaly : Anomaly, IDeviceBackgroundView
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DeviceBackgroundViewAnomaly()
		{
		}
	}
}
