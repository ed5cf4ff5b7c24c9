/*
 * Binary operator codes numbered 1 to 18, with Unknown as 0 and therefore the default. The values
 * are explicit, so reordering lines keeps the numbers, but DataContractSerializer writes member
 * names, so renaming one changes the serialized output.
 */
using System.Runtime.Serialization;

namespace Enterprise.Reflection
{
	[DataContract(Name = nameof(BinaryOperationType), Namespace = "urn:enterprise:reflection")]
	public enum BinaryOperationType
	{
		[EnumMember]
		Unknown = 0,
		[EnumMember]
		Multiply = 1,
		[EnumMember]
		Divide = 2,
		[EnumMember]
		Remainder = 3,
		[EnumMember]
		Add = 4,
		[EnumMember]
		Subtract = 5,
		[EnumMember]
		LeftShift = 6,
		[EnumMember]
		RightShift = 7,
		[EnumMember]
		LessThan = 8,
		[EnumMember]
		GreaterThan = 9,
		[EnumMember]
		LessThanOrEqual = 10,
		[EnumMember]
		GreaterThanOrEqual = 11,
		[EnumMember]
		Equals = 12,
		[EnumMember]
		NotEquals = 13,
		[EnumMember]
		LogicalAnd = 14,
		[EnumMember]
		LogicalExclusiveOr = 15,
		[EnumMember]
		LogicalOr = 16,
		[EnumMember]
		ConditionalAnd = 17,
		[EnumMember]
		ConditionalOr = 18,
	}
}
