/*
 * Four challenge frequencies, None through MustAsk, with implicit values 0 to 3, so reordering
 * them changes their numbers.
 */
using Enterprise.Aggregation;
using Enterprise.Serialization;
using System.Runtime.Serialization;

namespace Bank.Online.Security
{
	[DataContract(Name = "ChallengeFrequency", Namespace = "urn:bank:online:security")]
	[DataRoot("frequency")]
	public enum ChallengeFrequency
	{
		None,
		AlwaysAsk,
		VariedRisk,
		MustAsk
	}
}
