/*
 * Keeps a stopwatch, a start value, a lock object, and the last timestamp and offset it handed
 * out. NextParts returns a timestamp and a ushort offset through out parameters. GetParts takes an
 * Int64 id and returns a DateTime or a raw UInt64 timestamp, plus an offset.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Foundation
{
   public class TemporalSequence
   {
      private Stopwatch _timer;
      private ulong _startFrom;
      private object _syncRoot;
      private ulong _lastTimestamp;
      private ushort _lastOffset;

      [MethodImpl(MethodImplOptions.NoInlining)]
      public TemporalSequence() : this(new DateTime(2018, 6, 2, 0, 0, 0, DateTimeKind.Utc))
      {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public TemporalSequence(DateTime epoch)
      {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public void NextParts(out ulong timestamp, out ushort offset)
      {
         timestamp = default(ulong);
         offset = default(ushort);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public void GetParts(Int64 id, out DateTime occurred, out ushort offset)
      {
         occurred = default(DateTime);
         offset = default(ushort);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static void GetParts(Int64 id, out UInt64 timestamp, out ushort offset)
      {
         timestamp = default(UInt64);
         offset = default(ushort);
      }
   }
}
