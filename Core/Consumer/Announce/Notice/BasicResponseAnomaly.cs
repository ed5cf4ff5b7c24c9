/*
 * Anomaly counterpart to BasicResponse; its read-only Status throws InvalidOperationException, so
 * callers must detect the anomaly before reading the status.
 */
using System;
using System.ComponentModel;
using Core.Anomalies;
using Enterprise.Serialization;

namespace Core.Consumer.Announce.Notice
{
	[DataObject]
	public class BasicResponseAnomaly : Anomaly, IBasicResponse
	{
		public string Status => throw new InvalidOperationException("In response to an anomaly we should not be trying to use the type of information contained in the domain's model or response.");
	}
}
