/*
 * Sort order enum; Ascending is 0 and so it is the default.
 */
using System.Runtime.Serialization;

namespace Enterprise
{
    [DataContract(Name = nameof(SortDirection), Namespace = "urn:enterprise")]
    public enum SortDirection
    {
		[EnumMember]
		Ascending = 0,
		[EnumMember]
		Descending = 1
    }
}
