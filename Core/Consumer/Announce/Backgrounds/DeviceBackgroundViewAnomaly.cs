/*
 * An Anomaly that also meets IDeviceBackgroundView by returning an already completed task holding
 * Stream.Null, so readers get zero bytes and no I/O takes place.
 */
namespace Core.Consumer.Announce.Backgrounds
{
	using Core.Anomalies;

	using Enterprise.Serialization;

	using System.Runtime.CompilerServices;

	[DataRoot]
	public class DeviceBackgroundViewAnomaly : Anomaly, IDeviceBackgroundView
	{
		public System.Threading.Tasks.Task<System.IO.Stream> GetContentStream() => System.Threading.Tasks.Task.FromResult(System.IO.Stream.Null);
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DeviceBackgroundViewAnomaly()
		{
		}
	}
}
