/*
 * A List of IDeviceBackground items that also satisfies IDeviceBackgroundCollection; its three
 * constructors add nothing and only forward to the matching List constructors.
 */
namespace Core.Consumer.Announce.Backgrounds
{
	using Enterprise.Serialization;

	using System.Collections.Generic;
	using System.Runtime.CompilerServices;

	[DataRoot]
	public class DeviceBackgroundCollection : List<IDeviceBackground>, IDeviceBackgroundCollection
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DeviceBackgroundCollection()
		{
		}

		/// <summary>
		/// Capacity only pre-sizes storage, so the list still starts empty; a negative value makes
		/// List throw ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DeviceBackgroundCollection(int capacity) : base(capacity)
		{
		}

		/// <summary>
		/// List copies the sequence in enumeration order, and a null sequence throws
		/// ArgumentNullException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DeviceBackgroundCollection(System.Collections.Generic.IEnumerable<IDeviceBackground> collection) : base(collection)
		{
		}
	}
}
