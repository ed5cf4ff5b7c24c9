/*
 * Builds a binary message by adding byte-array segments to a list in call order and keeping a
 * running total of their length. Every writer ends in AddFixedBytes, except that AddBytes adds its
 * content array directly after a length prefix. Integers are written big-endian at fixed widths,
 * with signed values reinterpreted through their unsigned counterparts. Lengths use a varint of
 * 7-bit groups in which every byte but the last has its high bit set. Reset empties the list and
 * the total so one instance can build another message.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

namespace Foundation.Serialization.Binary
{
    public partial class StrictBinarySerializer
    {
        // Internal Fields
        private readonly List<byte[]> _segments;                    // Stores the Segments

        // Private Fields
        private int _totalSize;

        // Constructs the serializer
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StrictBinarySerializer()
        {
            _segments = new List<byte[]>();
        }

        // Resets the serializer
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset()
        {
            // The total is zeroed together with the list so it keeps matching the sum of segment
            // lengths.
            _segments.Clear();
            _totalSize = 0;
        }

        // Adds a new Fixed Size Binary
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddFixedBytes(byte[] content)
        {
            // An empty array throws ArgumentOutOfRangeException before anything is added or
            // counted.
            switch (content.Length)
            {
                case 0:
                    throw new ArgumentOutOfRangeException(nameof(content));
                default:
                    // The list keeps the caller's array itself, so changing that array after this
                    // call changes the output.
                    _segments.Add(content);
                    break;
            }
            _totalSize += content.Length;
        }

        // Adds a new Binary
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddBytes(byte[] content)
        {
            switch (content.Length)
            {
                case 0:
                    // Empty content writes the marker 1 << 61 instead of a length of 0; that value
                    // exceeds 0x1fffffffffffff, so it takes the 11-byte form, and no content
                    // segment follows.
                    AddVariableInteger(1ul << 61);
                    break;
                default:
                    AddVariableInteger((ulong)content.Length);
                    _segments.Add(content);
                    break;
            }
            // Only the content length is added here, since AddVariableInteger already counted the
            // prefix bytes; empty content adds 0.
            _totalSize += content.Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddVariableInteger(ulong content)
        {
            // Each branch writes one byte per 7-bit group, most significant first, with 0x80 set
            // on every byte except the last; the (byte) cast keeps the low 8 bits and the OR
            // overwrites bit 7, so each byte carries 7 data bits. For example 300 is above 0x7F
            // but within 0x3FFF, so it is written as 300 >> 7 = 2 with the high bit, 0x82,
            // followed by 300 & 0x7F = 0x2C.
            if (content <= 0x7Fu)
            {
                AddFixedBytes(new[]
                {
                    (byte)(0x00u | (byte)(content >> 0 * 7) & 0x7Fu)
                });
            }
            else if (content <= 0x3FFFu)
            {
                AddFixedBytes(new[]
                {
                    (byte)(0x80u | (byte)(content >> 1 * 7)),
                    (byte)(0x00u | (byte)(content >> 0 * 7) & 0x7Fu)
                });
            }
            else if (content <= 0x1FFFFFu)
            {
                // Each further branch adds one byte and 7 bits of range: 21 bits here, then 28,
                // 35, 42 and 49.
                AddFixedBytes(new[]
                {
                    (byte)(0x80u | (byte)(content >> 2 * 7)),
                    (byte)(0x80u | (byte)(content >> 1 * 7)),
                    (byte)(0x00u | (byte)(content >> 0 * 7) & 0x7Fu)
                });
            }
            else if (content <= 0xFFFFFFFu)
            {
                AddFixedBytes(new[]
                {
                    (byte)(0x80u | (byte)(content >> 3 * 7)),
                    (byte)(0x80u | (byte)(content >> 2 * 7)),
                    (byte)(0x80u | (byte)(content >> 1 * 7)),
                    (byte)(0x00u | (byte)(content >> 0 * 7) & 0x7Fu)
                });
            }
            else if (content <= 0x7FFFFFFFFu)
            {
                AddFixedBytes(new[]
                {
                    (byte)(0x80u | (byte)(content >> 4 * 7)),
                    (byte)(0x80u | (byte)(content >> 3 * 7)),
                    (byte)(0x80u | (byte)(content >> 2 * 7)),
                    (byte)(0x80u | (byte)(content >> 1 * 7)),
                    (byte)(0x00u | (byte)(content >> 0 * 7) & 0x7Fu)
                });
            }
            else if (content <= 0x3FFFFFFFFFFu)
            {
                AddFixedBytes(new[]
                {
                    (byte)(0x80u | (byte)(content >> 5 * 7)),
                    (byte)(0x80u | (byte)(content >> 4 * 7)),
                    (byte)(0x80u | (byte)(content >> 3 * 7)),
                    (byte)(0x80u | (byte)(content >> 2 * 7)),
                    (byte)(0x80u | (byte)(content >> 1 * 7)),
                    (byte)(0x00u | (byte)(content >> 0 * 7) & 0x7Fu)
                });
            }
            else if (content <= 0x1FFFFFFFFFFFFu)
            {
                AddFixedBytes(new[]
                {
                    (byte)(0x80u | (byte)(content >> 6 * 7)),
                    (byte)(0x80u | (byte)(content >> 5 * 7)),
                    (byte)(0x80u | (byte)(content >> 4 * 7)),
                    (byte)(0x80u | (byte)(content >> 3 * 7)),
                    (byte)(0x80u | (byte)(content >> 2 * 7)),
                    (byte)(0x80u | (byte)(content >> 1 * 7)),
                    (byte)(0x00u | (byte)(content >> 0 * 7) & 0x7Fu)
                });
            }
            else if (content <= 0x1fffffffffffffu)
            {
                // Eight bytes, taking values up to 0x1fffffffffffff; anything larger falls through
                // to the final branch.
                AddFixedBytes(new[]
                {
                    (byte)(0x80u | (byte)(content >> 7 * 7)),
                    (byte)(0x80u | (byte)(content >> 6 * 7)),
                    (byte)(0x80u | (byte)(content >> 5 * 7)),
                    (byte)(0x80u | (byte)(content >> 4 * 7)),
                    (byte)(0x80u | (byte)(content >> 3 * 7)),
                    (byte)(0x80u | (byte)(content >> 2 * 7)),
                    (byte)(0x80u | (byte)(content >> 1 * 7)),
                    (byte)(0x00u | (byte)(content >> 0 * 7) & 0x7Fu)
                });
            }
            else
            {
                // Larger values start with a 0xFF byte followed by ten groups with shifts 63 down
                // to 0, covering all 64 bits, and the first group holds only bit 63. For example
                // ulong.MaxValue becomes FF 81, then eight FF bytes, then 7F, 11 bytes in all.
                AddFixedBytes(new[]
                {
                    (byte)0xFFu,
                    (byte)(0x80u | (byte)(content >> 9 * 7)),
                    (byte)(0x80u | (byte)(content >> 8 * 7)),
                    (byte)(0x80u | (byte)(content >> 7 * 7)),
                    (byte)(0x80u | (byte)(content >> 6 * 7)),
                    (byte)(0x80u | (byte)(content >> 5 * 7)),
                    (byte)(0x80u | (byte)(content >> 4 * 7)),
                    (byte)(0x80u | (byte)(content >> 3 * 7)),
                    (byte)(0x80u | (byte)(content >> 2 * 7)),
                    (byte)(0x80u | (byte)(content >> 1 * 7)),
                    (byte)(0x00u | (byte)(content >> 0 * 7) & 0x7Fu)
                });
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddString(string content)
        {
            // A null string is written as an empty one, so null and "" produce the same bytes, the
            // 1 << 61 marker; the text is UTF-8, so the prefix counts bytes, and "é" gives 2.
            AddBytes(System.Text.Encoding.UTF8.GetBytes(content ?? string.Empty));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddGuid(Guid content)
        {
            // Writes the 16 bytes from Guid.ToByteArray with no length prefix; that layout puts
            // the first three Guid fields in little-endian order, unlike the big-endian integer
            // writers here.
            AddFixedBytes(content.ToByteArray());
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddOpen(OpenIdentifier content)
        {
            // Two fixed 4-byte fields, Scope first and then Object, 8 bytes in all.
            AddUInt32((uint)content.Scope);
            AddUInt32((uint)content.Object);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddDistributed(DistributedIdentifier content)
        {
            // Entity and Object take 4 bytes each and Serial takes 8, 16 bytes in this order.
            AddUInt32((uint)content.Entity);
            AddUInt32((uint)content.Object);
            AddUInt64((ulong)content.Serial);
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddByte(byte content)
        {
            AddFixedBytes(new[] { content });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddSignedByte(sbyte content)
        {
            // The unchecked cast keeps the two's-complement bits, so -1 is written as FF.
            AddByte(unchecked((byte)content));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddInt16(short content)
        {
            // -2 becomes 0xFFFE and is written as FF FE.
            AddUInt16(unchecked((ushort)content));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddInt32(int content)
        {
            // Negative values keep their two's-complement bits, so -1 becomes FF FF FF FF.
            AddUInt32(unchecked((uint)content));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddInt64(long content)
        {
            AddUInt64(unchecked((ulong)content));
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddUInt16(ushort content)
        {
            // Most significant byte first: 0x0102 is written as 01 02.
            AddFixedBytes(new[]
            {
                (byte)(content >> 1 * 8),
                (byte)(content >> 0 * 8)
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddUInt32(uint content)
        {
            // 0x12345678 is written as 12 34 56 78.
            AddFixedBytes(new[]
            {
                (byte)(content >> 3 * 8),
                (byte)(content >> 2 * 8),
                (byte)(content >> 1 * 8),
                (byte)(content >> 0 * 8)
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddUInt64(ulong content)
        {
            // Eight bytes, highest first; each (byte) cast keeps only the low 8 bits of its
            // shifted value.
            AddFixedBytes(new[]
            {
                (byte)(content >> 7 * 8),
                (byte)(content >> 6 * 8),
                (byte)(content >> 5 * 8),
                (byte)(content >> 4 * 8),
                (byte)(content >> 3 * 8),
                (byte)(content >> 2 * 8),
                (byte)(content >> 1 * 8),
                (byte)(content >> 0 * 8)
            });
        }
    }
}
