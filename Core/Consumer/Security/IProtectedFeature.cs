/*
 * One protected feature: an enabled flag, an availability level and its requirements, serialized
 * as 'protected_feature'.
 */
using Core.Consumer;

using Enterprise;
using Enterprise.Serialization;


namespace Core.Consumer.Security
	{
	[DataRoot("protected_feature", DefaultType = typeof(ProtectedFeature))]
	public interface IProtectedFeature
		{
		bool Enabled { get; }

		FeatureAvailability Availability { get; }
		
		IFeatureRequirementCollection Requirements { get; }
		}
	}
