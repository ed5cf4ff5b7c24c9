/*
 * Declares the challenge strength options, exposed for serialization under the root name strength.
 */
using Enterprise.Serialization;
using System.Runtime.Serialization;

namespace Bank.Online.Security
{
	[DataRoot("strength")]
	[DataContract(Name = "ChallengeStrength", Namespace = "urn:bank:online:security")]
	public enum ChallengeStrength
	{
		Questions,
		Image,
		Low,
		Any
	}
}
