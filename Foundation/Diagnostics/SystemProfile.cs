/*
 * A serializable system-wide health snapshot that pairs a general profile with per-operation
 * profiles, plus an anomaly form that keeps only the identity.
 */
using System;
using Foundation.Serialization;

namespace Foundation.Diagnostics
{
	[DataObject]
	public class SystemProfile : ISystemProfile
	{
		[DataProperty("id")]
		public string Id { get; set; }
		[DataProperty("name")]
		public string Name { get; set; }
		[DataProperty("timestamp")]
		public DateTime Timestamp { get; set; }
		[DataProperty("general")]
		public IHealthProfile General { get; set; }
		[DataProperty("operations")]
		public IHealthProfileCollection Operations { get; set; }
	}

	[DataObject]
	public class SystemProfileAnomaly : Foundation.ServiceModel.Anomaly, ISystemProfile
	{
		/// <summary>
		/// Identity comes from the anomaly's Resource, while General and Operations are always
		/// null.
		/// </summary>
		string ISystemProfile.Id => Resource.Id;
		string ISystemProfile.Name => Resource.Name;
		IHealthProfile ISystemProfile.General => null;
		IHealthProfileCollection ISystemProfile.Operations => null;
	}
}
