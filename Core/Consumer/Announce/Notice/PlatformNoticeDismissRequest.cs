/*
 * Carries the id of a platform notice to dismiss, serialized under the data key id.
 */
using System.ComponentModel;
using Enterprise.Serialization;

namespace Core.Consumer.Announce.Notice
{
	[DataObject]
	public class PlatformNoticeDismissRequest
	{
		private string id;

		[DataProperty("id", DataSetType.InseparableFromDataSet, DataSetType.Always)]
		public string Id { get => id; set => id = value; }
	}
}
