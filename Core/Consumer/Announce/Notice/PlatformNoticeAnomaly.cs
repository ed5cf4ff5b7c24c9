/*
 * Lets an Anomaly object stand in for a platform notice: identifier, platform, culture, severity
 * and description are each implemented explicitly and delegate to the inherited SafeReturn helper
 * with that member's type.
 */
namespace Core.Consumer.Announce.Notice
{
	using Core.Anomalies;

	using Enterprise.Serialization;

	using System.Runtime.CompilerServices;

	[DataRoot]
	public class PlatformNoticeAnomaly : Anomaly, IPlatformNotice
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PlatformNoticeAnomaly()
		{
		}

		string IPlatformNotice.Id => this.SafeReturn<string>();

		NoticePlatform IPlatformNotice.Platform => this.SafeReturn<NoticePlatform>();

		Core.Public.Globalization.ICulture IPlatformNotice.Culture => this.SafeReturn<Core.Public.Globalization.ICulture>();

		NoticeSeverity IPlatformNotice.Severity => this.SafeReturn<NoticeSeverity>();

		string IPlatformNotice.Description => this.SafeReturn<string>();
	}
}
