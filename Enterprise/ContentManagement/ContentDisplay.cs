/*
 * Data-contract enum of values held by IContentItem.Display, grouped by the high hex digit: 0x0_
 * display modes, 0x1_ headings, 0x2_ text blocks, 0x3_ containers, 0x4_ table parts and 0x5_ list
 * parts. For example, H3 = 0x12 gives value & 0xF0 = 0x10, the heading group. Default is 0, the
 * value of an unset field.
 */
using System.Runtime.Serialization;

namespace Enterprise.ContentManagement
{
    [DataContract(Name = nameof(ContentDisplay), Namespace = "urn:enterprise:content")]
    public enum ContentDisplay
    {
        // Default
        [EnumMember] Default = 0x00,
        // Display
        [EnumMember] Block = 0x01,
        [EnumMember] Inline = 0x02,
        [EnumMember] InlineBlock = 0x03,
        // Headings
        [EnumMember] H1 = 0x10,
        [EnumMember] H2 = 0x11,
        [EnumMember] H3 = 0x12,
        [EnumMember] H4 = 0x13,
        [EnumMember] H5 = 0x14,
        [EnumMember] H6 = 0x15,
        // Blocks,
        [EnumMember] Paragraph = 0x20,
        [EnumMember] PreformattedText = 0x21,
        [EnumMember] Blockquote = 0x22,
        [EnumMember] Cite = 0x23,
        [EnumMember] Code = 0x24,
        // Containment
        [EnumMember] Article = 0x30,
        [EnumMember] Section = 0x31,
        [EnumMember] Header = 0x32,
        [EnumMember] Footer = 0x33,
        [EnumMember] Navigation = 0x34,
        [EnumMember] Figure = 0x35,
        [EnumMember] Aside = 0x36,
        // Tables
        [EnumMember] Table = 0x40,
        [EnumMember] TableHeader = 0x41,
        [EnumMember] TableBody = 0x42,
        [EnumMember] TableFooter = 0x43,
        [EnumMember] TableRow = 0x44,
        [EnumMember] TableCell = 0x45,
        [EnumMember] TableHeaderCell = 0x46,
        [EnumMember] Caption = 0x47,
        // Lists
        [EnumMember] OrderedList = 0x50,
        [EnumMember] UnorderedList = 0x51,
        [EnumMember] ListItem = 0x52,
        [EnumMember] DefinitionList = 0x53,
        [EnumMember] DefinitionListItem = 0x54,
        [EnumMember] DefinitionListItemDescription = 0x55
    }
}
