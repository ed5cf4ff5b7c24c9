/*
 * Data-contract enum choosing a list mode; Whitelist is 0, so default(FilterListType) is
 * Whitelist.
 */
using System.Runtime.Serialization;

namespace Enterprise.Collections
{
	[DataContract(Name = nameof(FilterListType), Namespace = "urn:enterprise:entities")]
	public enum FilterListType
	{
		[EnumMember]
		Whitelist = 0,
		[EnumMember]
		Blacklist = 1
	}
}
