/*
 * Availability levels for a protected feature; Blocked is 0, the default.
 */
using Enterprise.Serialization;


namespace Core.Consumer.Security
	{
	public enum FeatureAvailability
		{
		Blocked = 0,

		Hidden = 1,

		Available = 2,
		}
	}
