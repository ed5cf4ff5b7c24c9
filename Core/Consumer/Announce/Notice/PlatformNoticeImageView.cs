/*
 * Holds the fields of a platform notice image, each mapped to its own data key: id, advertise_id,
 * file and content_type. The constructor sets only the two identifiers, so file and content type
 * stay null until their setters are called.
 */
using System;
using Enterprise.Serialization;

namespace Core.Consumer.Announce.Notice
{
	[DataRoot("stream")]
	public class PlatformNoticeImageView : IPlatformNoticeImageView
	{
		private string id;
		private string advertiseId;
		private string file;
		private String contentType;

		/// <summary>
		/// Both arguments are stored as given, with no check for null or empty values.
		/// </summary>
		public PlatformNoticeImageView(string id, string advertiseId)
		{
			this.id = id;
			this.advertiseId = advertiseId;
		}

		[DataProperty("id", DataSetType.InseparableFromDataSet, DataSetType.Always)]
		public string Id { get => id; set => id = value; }

		[DataProperty("advertise_id", DataSetType.InseparableFromDataSet, DataSetType.Always)]
		public string AdvertiseId { get => advertiseId; set => advertiseId = value; }

		[DataProperty("file", DataSetType.InseparableFromDataSet, DataSetType.Always)]
		public string File { get => file; set => file = value; }

		[DataProperty("content_type", DataSetType.InseparableFromDataSet, DataSetType.Always)]
		public string ContentType { get => contentType; set => contentType = value; }
	}
}
