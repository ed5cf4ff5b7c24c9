/*
 * Defines a 64-bit flags set combined with bitwise OR, as the Data attributes on ResultPage pass
 * it; several names are aliases sharing one bit.
 */
using System;

namespace Enterprise.Serialization
{
    [Flags]
    public enum DataSetType : long
    {
        /// <summary>
        /// ~0 converted to long sets all 64 bits, so All includes every flag, even bits without a
        /// name.
        /// </summary>
        All = ~0,
        /// <summary>
        /// Zero sets no bit, so HasFlag(Inherit) is true for any value.
        /// </summary>
        Inherit = 0,
        Content = 1,
        Header = 2,
        Verbose = 4,
        None = Inherit, Default = Inherit, Empty = Inherit,
        /// <summary>
        /// ReadWrite is 8 | 16 = 24, and Readable is the same bit as Read.
        /// </summary>
        Read = 1L << 3, Write = 1L << 4, ReadWrite = Read | Write, Readable = Read,
        In = 1L << 5, Out = 1L << 6, InOut = In | Out, Input = In, Output = Out, Outgoing = Out,
        Request = 1L << 7, Response = 1L << 8, Key = 1L << 9, Ignore = 1L << 10, Never = Ignore,
        Always = 1L << 11, Optional = 1L << 12, NonNil = 1L << 13, Local = 1L << 14, Remote = 1L << 15,
        Xml = 1L << 16, List = 1L << 17, Full = 1L << 18, Short = 1L << 19, Detailed = Verbose,
        Create = 1L << 20, Update = 1L << 21, Changed = 1L << 22, Common = 1L << 23, Absolute = 1L << 24,
        TransferModel = 1L << 25, PersistedObject = 1L << 26, ExpressionRequest = 1L << 27, ObjectProperty = 1L << 28,
        /// <summary>
        /// The 1L operand keeps each shift 64-bit; as an int, 1 &lt;&lt; 31 turns negative and 1
        /// &lt;&lt; 32 wraps to 1.
        /// </summary>
        SelfClosed = 1L << 29, Enforced = 1L << 30, Custom = 1L << 31, Answer = 1L << 32, Challenge = 1L << 33,
        InseparableFromDataSet = 1L << 34, Document = 1L << 35, ReadStream = 1L << 36
    }
}
