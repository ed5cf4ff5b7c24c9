/*
 * Stands in for a notice image view as an anomaly. Reading its content gives an empty stream, but
 * reading Id, AdvertiseId or File through IPlatformNoticeImageView throws
 * InvalidOperationException, so callers must check for the anomaly before touching those fields.
 */
using System;
using System.ComponentModel;
using Core.Anomalies;
using Enterprise.Serialization;

namespace Core.Consumer.Announce.Notice
{
	[DataObject]
	public class PlatformNoticeViewAnomaly : Anomaly, IPlatformNoticeImageView
	{
		/// <summary>
		/// Returns an already completed task holding Stream.Null, so a reader gets zero bytes
		/// instead of an error.
		/// </summary>
		public System.Threading.Tasks.Task<System.IO.Stream> GetContentStream() => System.Threading.Tasks.Task.FromResult(System.IO.Stream.Null);
		string IPlatformNoticeImageView.Id => throw new InvalidOperationException("In response to an anomaly we should not be trying to use the type of information contained in the domain's model or response.");

		string IPlatformNoticeImageView.AdvertiseId => throw new InvalidOperationException("In response to an anomaly we should not be trying to use the type of information contained in the domain's model or response.");

		string IPlatformNoticeImageView.File => throw new InvalidOperationException("In response to an anomaly we should not be trying to use the type of information contained in the domain's model or response.");
	}
}
