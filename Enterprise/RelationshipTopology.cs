/*
 * Relationship kinds numbered 0x00 to 0x1C (0 to 28) with no gaps, with Reference as the default
 * 0. The values are explicit hex, so a new kind placed at 0x1D leaves existing numbers unchanged.
 * As a data contract the names are what DataContractSerializer writes, so Subscription serializes
 * as "Subscription", not 28.
 */
using System.Runtime.Serialization;

namespace Enterprise
{
	[DataContract(Name = nameof(RelationshipTopology), Namespace = "urn:enterprise")]
    public enum RelationshipTopology
    {
		[EnumMember]
		Reference = 0x00,
		[EnumMember]
		Tree = 0x01,
		[EnumMember]
		Dependency = 0x02,
		[EnumMember]
		Redirection = 0x03,
		[EnumMember]
		Usage = 0x04,
		[EnumMember]
		Creation = 0x05,
		[EnumMember]
		Access = 0x06,
		[EnumMember]
		Editing = 0x07,
		[EnumMember]
		Deletion = 0x08,
		[EnumMember]
		Influence = 0x09,
		[EnumMember]
		Succession = 0x0A,
		[EnumMember]
		Implementation = 0x0B,
		[EnumMember]
		Inheritance = 0x0C,
		[EnumMember]
		Containment = 0x0D,
		[EnumMember]
		Ownership = 0x0E,
		[EnumMember]
		Membership = 0x0F,
		[EnumMember]
		Claim = 0x10,
		[EnumMember]
		Connection = 0x11,
		[EnumMember]
		Advertisement = 0x12,
		[EnumMember]
		Recommendation = 0x13,
		[EnumMember]
		Binding = 0x14,
		[EnumMember]
		Hosting = 0x15,
		[EnumMember]
		Delegation = 0x16,
		[EnumMember]
		Aggregation = 0x17,
		[EnumMember]
		Composition = 0x18,
		[EnumMember]
		Realization = 0x19,
		[EnumMember]
		Hierarchy = 0x1A,
		[EnumMember]
		Merge = 0x1B,
		[EnumMember]
		Subscription = 0x1C
    }
}
