/*
 * Holds an identifier made of a node number, a sequence, an offset and an optional redirect
 * target. Serialization fills these through write-only data attributes. ToInt96 packs node,
 * sequence and offset into three 32-bit integers.
 */
using Foundation.Serialization;
using System;
using System.Runtime.CompilerServices;
namespace Foundation
{
   [DataObject("distributed_identifier", PrimitiveType = DataPrimitiveType.Value)]
   public sealed partial class DistributedIdentifier : IComparable<DistributedIdentifier>, IEquatable<DistributedIdentifier>, IFormattable
   {
      private static readonly char[] _characters = { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'J', 'K', 'M', 'N', 'P', 'Q', 'R', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z', '2', '3', '4', '6', '7', '8', '9' };
      private static readonly ulong MaxNumericSequence;

      private uint _node;
      private ulong _sequence;
      private ushort _offset;
      private uint? _redirectTo;

      [DataAttribute("node")]
      public UInt32 Node { set => _node = value; }

      [DataAttribute("sequence")]
      public ulong Sequence { set => _sequence = value; }

      [DataAttribute("offset")]
      public UInt16 Offset { set => _offset = value; }

      [DataAttribute("redirect_to")]
      public uint? RedirectTo { set => _redirectTo = value; }


      [MethodImpl(MethodImplOptions.NoInlining)]
      public void ToInt96(out int low, out int mid, out int high)
      {
         // The node shift happens in 32 bits, so only the node's low 28 bits survive; sequence
         // bits 60–63 fill the lowest nibble.
         high = unchecked((int)((_node << 4) | ((_sequence >> 60) & 0xF)));
         mid = unchecked((int)((_sequence >> 28) & 0xFFFFFFFF));
         // Only the offset's low four bits are kept. For example, sequence 0x1_0000_0001 with
         // offset 5 gives mid 0x10 and low 0x15.
         low = unchecked((int)(((_sequence & 0x0FFF_FFFF) << 4) | (_offset & 0xFu)));
      }
   }
}
