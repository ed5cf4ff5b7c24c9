/*
 * Ordered allowance levels: PlainText is 0, Low to High are 1 to 3, and Unrestricted is 0x10, so a
 * numeric test such as >= Medium also admits High and Unrestricted.
 */
using System.Runtime.Serialization;

namespace Enterprise.ContentManagement
{
    [DataContract(Name = nameof(RichContentAllowance), Namespace = "urn:enterprise:content")]
    public enum RichContentAllowance
    {
        // PlainText
        [EnumMember] PlainText = 0x00,
        // Coded
        [EnumMember] Low = 0x01,
        [EnumMember] Medium = 0x02,
        [EnumMember] High = 0x03,
        // HTML
        [EnumMember] Unrestricted = 0x10
    }
}
