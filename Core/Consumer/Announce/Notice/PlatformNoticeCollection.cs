/*
 * A List of IPlatformNotice items that also satisfies IPlatformNoticeCollection; each constructor
 * only forwards to the matching List constructor.
 */
namespace Core.Consumer.Announce.Notice
{
	using Enterprise.Serialization;

	using System.Collections.Generic;
	using System.Runtime.CompilerServices;

	[DataRoot]
	public class PlatformNoticeCollection : List<IPlatformNotice>, IPlatformNoticeCollection
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PlatformNoticeCollection()
		{
		}

		/// <summary>
		/// A negative capacity throws ArgumentOutOfRangeException; a valid one leaves the list
		/// empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PlatformNoticeCollection(int capacity) : base(capacity)
		{
		}

		/// <summary>
		/// A null sequence throws ArgumentNullException; otherwise its items are copied in order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PlatformNoticeCollection(System.Collections.Generic.IEnumerable<IPlatformNotice> collection) : base(collection)
		{
		}
	}
}
