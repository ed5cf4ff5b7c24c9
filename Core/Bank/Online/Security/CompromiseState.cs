/*
 * Defines four compromise states and a lookup that ties text keys to them.
 */
using Enterprise.Aggregation;
using Enterprise.Serialization;
using System.Runtime.Serialization;

namespace Bank.Online.Security
{
	[DataContract(Name = "CompromiseState", Namespace = "urn:bank:online:security")]
	[DataRoot("state")]
	public enum CompromiseState
	{
        NoChallenge,
        Unknown,
        Clear,
        Compromised
	}
	public static class CompromiseStateAggregate
    {
        /// <summary>
        /// Each get builds a new Aggregate with three keys, compromised, clear and no_challenge;
        /// Unknown gets no key.
        /// </summary>
        public static Aggregate<CompromiseState> Aggregated { get {
                return Aggregate<CompromiseState>.Create()
                    .Match("compromised", CompromiseState.Compromised)
                    .Match("clear", CompromiseState.Clear)
                    .Match("no_challenge", CompromiseState.NoChallenge);
            }
        }
    }
}
