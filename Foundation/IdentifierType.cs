/*
 * Numeric values are explicit and leave gaps, such as 2, 17 and 20 through 31, so each member is
 * identified by its value and a new member needs an unused number.
 */
namespace Foundation
{
    public enum IdentifierType
    {
        Unknown = 0,
        Binary = 1,

        Boolean = 3,
        Char = 4,
        SByte = 5,
        Byte = 6,
        Int16 = 7,
        UInt16 = 8,
        Int32 = 9,
        UInt32 = 10,
        Int64 = 11,
        UInt64 = 12,
        Single = 13,
        Double = 14,
        Decimal = 15,
        DateTime = 16,

        Utf16String = 18,

        String = 19,

        Guid = 32,
        IPAddress = 33,

        DateTimeOffset = 35,
        TimeSpan = 36,

        SecurityIdentifier = 48,

        Value = 64,
        PaddedInteger = 65,

        DistributedIdentifier = 66
    }
}
