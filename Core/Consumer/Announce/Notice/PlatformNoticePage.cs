/*
 * Pairs a nullable end flag with an IPlatformNoticeCollection, exposed through
 * IPlatformNoticePage; both setters go through Demand and then With.
 */
namespace Core.Consumer.Announce.Notice
{
	using Core.Enforcement;

	using Enterprise.Serialization;

	using System.Runtime.CompilerServices;

	[DataRoot]
	public class PlatformNoticePage : IPlatformNoticePage
	{
		/// <summary>
		/// Nullable, so the flag can be true, false, or null when no value was given.
		/// </summary>
		private bool? end;
		private IPlatformNoticeCollection notices;

		[DataProperty("end", DataSetType.Always, DataSetType.Never)]
		public bool? End
		{
			get => this.end;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.end).With(value);
		}

		[DataProperty("notices", DataSetType.Always, DataSetType.Never)]
		public IPlatformNoticeCollection Notices
		{
			get => this.notices;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.notices).With(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PlatformNoticePage()
		{
		}
	}
}
