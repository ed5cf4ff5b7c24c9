/*
 * Pairs a nullable end flag with an IDeviceBackgroundCollection, exposed through
 * IDeviceBackgroundPage; both setters go through Demand and then With.
 */
namespace Core.Consumer.Announce.Backgrounds
{
	using Core.Enforcement;

	using Enterprise.Serialization;

	using System.Runtime.CompilerServices;

	[DataRoot]
	public class DeviceBackgroundPage : IDeviceBackgroundPage
	{
		/// <summary>
		/// Nullable, so the flag has three states: true, false, or null when absent.
		/// </summary>
		private bool? end;
		private IDeviceBackgroundCollection backgrounds;

		[DataProperty("end", DataSetType.Always, DataSetType.Never)]
		public bool? End
		{
			get => this.end;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.end).With(value);
		}

		[DataProperty("backgrounds", DataSetType.Always, DataSetType.Never)]
		public IDeviceBackgroundCollection Backgrounds
		{
			get => this.backgrounds;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.backgrounds).With(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DeviceBackgroundPage()
		{
		}
	}
}
