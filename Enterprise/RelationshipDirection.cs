/*
 * Enum without explicit values: Forward is 0, Reverse 1 and Lateral 2, so inserting a member
 * shifts the numbers after it.
 */
using System.Runtime.Serialization;

namespace Enterprise
{
	[DataContract(Name = nameof(RelationshipDirection), Namespace = "urn:enterprise")]
	public enum RelationshipDirection
	{
		[EnumMember]
		Forward,
		[EnumMember]
		Reverse,
		[EnumMember]
		Lateral
	}
}
