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
		private long? contentLength;
		private DateTime? from;
		private DateTime? thru;
		private ContentAspect? aspect;
		private ContentAlignment? horizontalAlignment;
		private ContentAlignment? verticalAlignment;

		[DataProperty("id", DataSetType.Always, DataSetType.Never)]
		public string Id
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.id).With(value);
		}

		[DataProperty("hash", DataSetType.Always, DataSetType.Never)]
		public string Hash
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.hash).With(value);
		}

		[DataProperty("content_type", DataSetType.Always, DataSetType.Never)]
		public string ContentType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.contentType).With(value);
		}

		[DataProperty("content_length", DataSetType.Always, DataSetType.Never)]
		public long? ContentLength
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.contentLength).With(value);
		}

		[DataProperty("from", DataSetType.Always, DataSetType.Never)]
		public DateTime? From
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.from).With(value);
		}

		[DataProperty("thru", DataSetType.Always, DataSetType.Never)]
		public DateTime? Thru
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.thru).With(value);
		}

		[DataProperty("aspect", DataSetType.Always, DataSetType.Never)]
		public ContentAspect? Aspect
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.aspect).With(value);
		}

		[DataProperty("horizontal_align", DataSetType.Always, DataSetType.Never)]
		public ContentAlignment? HorizontalAlignment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.horizontalAlignment).With(value);
		}

		[DataProperty("vertical_align", DataSetType.Always, DataSetType.Never)]
		public ContentAlignment? VerticalAlignment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => this.Demand(ref this.verticalAlignment).With(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DeviceBackground()
		{
		}
	}
}
