/*
 * Lets an Anomaly object stand in for a page of platform notices, answering the end flag and the
 * notices collection through the inherited SafeReturn helper.
 */
namespace Core.Consumer.Announce.Notice
{
	using Core.Anomalies;

	using Enterprise.Serialization;

	using System.Runtime.CompilerServices;

	[DataRoot]
	public class PlatformNoticePageAnomaly : Anomaly, IPlatformNoticePage
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PlatformNoticePageAnomaly()
		{
		}

		bool? IPlatformNoticePage.End => this.SafeReturn<bool?>();

		IPlatformNoticeCollection IPlatformNoticePage.Notices => this.SafeReturn<IPlatformNoticeCollection>();
	}
}
