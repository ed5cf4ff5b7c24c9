/*
 * Minimal response carrying only a status string, mapped to the "status" key with a plain getter
 * and setter.
 */
using System.ComponentModel;
using Enterprise.Serialization;

namespace Core.Consumer.Announce.Notice
{
	[DataObject]
	public class BasicResponse : IBasicResponse
	{
		private string status;

		[DataProperty("status", DataSetType.InseparableFromDataSet, DataSetType.Always)]
		public string Status { get => status; set => status = value; }
	}
}
