/*
 * Declares the system trust levels, exposed for serialization under the root name trust_level.
 */
using Enterprise.Aggregation;
using Enterprise.Serialization;
using System.Runtime.Serialization;

namespace Bank.Online.Security
{
	[DataContract(Name = "SystemTrustLevel", Namespace = "urn:bank:online:security")]
	[DataRoot("trust_level")]
	public enum SystemTrustLevel
	{
		None,
		Standard,
		High,
		Pending,
		Unknown
	}
}
