/*
 * Describes one background image for a device through IDeviceBackground: an id, a hash, the
 * content type and length, an optional from/thru time window, and optional aspect and alignment
 * settings. Each of the nine setters passes its value to Demand on the backing field and then to
 * With.
 */
namespace Core.Consumer.Announce.Backgrounds
{
	using Core.Common.Public.Media;
	using Core.Enforcement;

	using Enterprise.Serialization;

	using System;
	using System.Runtime.CompilerServices;

	[DataRoot]
	public class DeviceBackground : IDeviceBackground
	{
		private string id;
		private string hash;
		private string contentType;
		/// <summary>
		/// Nullable long, so an unknown length stays null instead of reading as zero bytes.
		/// </summary>
		private long? contentLength;
		/// <summary>
		/// From and Thru are separate nullable timestamps; nothing here checks that From comes
		/// before Thru or that either one is present.
		/// </summary>
		private DateTime? from;
		private DateTime? thru;
		/// <summary>
		/// Aspect and both alignments are nullable enums from Core.Common.Public.Media, so an
		/// absent value is null rather than the enum's default member.
		/// </summary>
		private ContentAspect? aspect;
		private ContentAlignment? horizontalAlignment;
		private ContentAlignment? verticalAlignment;

		[DataProperty("id", DataSetType.Always, DataSetType.Never)]
		public string Id
		{
			get => this.id;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.id).With(value);
		}

		[DataProperty("hash", DataSetType.Always, DataSetType.Never)]
		public string Hash
		{
			get => this.hash;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.hash).With(value);
		}

		[DataProperty("content_type", DataSetType.Always, DataSetType.Never)]
		public string ContentType
		{
			get => this.contentType;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.contentType).With(value);
		}

		[DataProperty("content_length", DataSetType.Always, DataSetType.Never)]
		public long? ContentLength
		{
			get => this.contentLength;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.contentLength).With(value);
		}

		[DataProperty("from", DataSetType.Always, DataSetType.Never)]
		public DateTime? From
		{
			get => this.from;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.from).With(value);
		}

		[DataProperty("thru", DataSetType.Always, DataSetType.Never)]
		public DateTime? Thru
		{
			get => this.thru;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.thru).With(value);
		}

		[DataProperty("aspect", DataSetType.Always, DataSetType.Never)]
		public ContentAspect? Aspect
		{
			get => this.aspect;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.aspect).With(value);
		}

		/// <summary>
		/// The keys are shortened to horizontal_align and vertical_align, unlike the property
		/// names.
		/// </summary>
		[DataProperty("horizontal_align", DataSetType.Always, DataSetType.Never)]
		public ContentAlignment? HorizontalAlignment
		{
			get => this.horizontalAlignment;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.horizontalAlignment).With(value);
		}

		[DataProperty("vertical_align", DataSetType.Always, DataSetType.Never)]
		public ContentAlignment? VerticalAlignment
		{
			get => this.verticalAlignment;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.verticalAlignment).With(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DeviceBackground()
		{
		}
	}
}
