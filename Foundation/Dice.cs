/*
 * Fills a caller-supplied byte array in place with cryptographically strong random bytes, none of
 * them zero, drawn from one shared generator.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
namespace Foundation
{
   public static class Dice
   {
      private static readonly RandomNumberGenerator _rng = RandomNumberGenerator.Create();

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static void GetBytes(Byte[] data) => _rng.GetNonZeroBytes(data);
   }
}
