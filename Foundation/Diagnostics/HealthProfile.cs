/*
 * Serializable health snapshots of an operation, each with an id, a name and per-interval samples,
 * plus list types for groups of them. The anomaly variants stand in for a profile or a collection
 * that could not be produced. They derive from the service model's anomaly types and still satisfy
 * the same interfaces, so they can be placed wherever a profile is expected.
 */
using System;
using Foundation.Serialization;

namespace Foundation.Diagnostics
{
	[DataObject]
	public class HealthProfile : IHealthProfile
	{
		[DataAttribute("id")]
		public string Id { get; set; }
		[DataAttribute("name")]
		public string Name { get; set; }
		[DataAttribute("timestamp")]
		public DateTime Timestamp { get; set; }
		/// <summary>
		/// Only code in this assembly can set it.
		/// </summary>
		[DataAttribute("last_duration")]
		public TimeSpan? LastDuration { get; internal set; }
		[DataProperty("samples")]
		public HealthProfileSampleCollection Samples { get; set; }
	}

	[DataObject]
	public class HealthProfileAnomaly : Foundation.ServiceModel.Anomaly, IHealthProfile
	{
		/// <summary>
		/// Id and Name come from the anomaly's Resource, so a missing Resource makes these reads
		/// throw.
		/// </summary>
		string IHealthProfile.Id => Resource.Id;
		string IHealthProfile.Name => Resource.Name;
		/// <summary>
		/// An anomaly has no samples, so consumers must handle a null collection.
		/// </summary>
		HealthProfileSampleCollection IHealthProfile.Samples => null;
	}

	[DataObject]
	public class HealthProfileCollection : System.Collections.Generic.List<IHealthProfile>, IHealthProfileCollection
	{
		public HealthProfileCollection() { }
		public HealthProfileCollection(int capacity) : base(capacity) { }
		public HealthProfileCollection(System.Collections.Generic.IEnumerable<IHealthProfile> collection) : base(collection) { }
	}

	[DataObject]
	public class HealthProfileCollectionAnomaly : Foundation.ServiceModel.AnomalyCollection<IHealthProfile>, IHealthProfileCollection { }
}
