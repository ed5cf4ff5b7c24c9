/*
 * Two protection behaviours, Default (0) and Paranoid (1); an unset field of this type holds
 * Default.
 */
using Enterprise.Aggregation;
using Enterprise.Serialization;
using System.Runtime.Serialization;

namespace Bank.Online.Security
{
	[DataContract(Name = "TransactionProtectionBehavior", Namespace = "urn:bank:online:security")]
	[DataRoot("behavior")]
	public enum TransactionProtectionBehavior
	{
		Default,
		Paranoid
	}
}
