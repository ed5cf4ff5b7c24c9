/*
 * Lets an Anomaly object stand in for a page of device backgrounds, answering both the end flag
 * and the backgrounds collection through the inherited SafeReturn helper.
 */
namespace Core.Consumer.Announce.Backgrounds
{
	using Core.Anomalies;

	using Enterprise.Serialization;
	using System.Runtime.CompilerServices;

	[DataRoot]
	public class DeviceBackgroundPageAnomaly : Anomaly, IDeviceBackgroundPage
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DeviceBackgroundPageAnomaly()
		{
		}

		bool? IDeviceBackgroundPage.End => this.SafeReturn<bool?>();

		IDeviceBackgroundCollection IDeviceBackgroundPage.Backgrounds => this.SafeReturn<IDeviceBackgroundCollection>();
	}
}
