/*
 * Stores an unsigned decimal number as the UTF-8 bytes of its text, along with the number of
 * digits after the decimal point and the total text length. The string constructor and the
 * serialized Value setter both go through ParseInternal, which validates the text and records
 * precision and length. The numeric and byte-array constructors store their bytes directly and
 * leave both counts at zero. Value decodes the stored bytes back into a string.
 */
using Foundation.Extensions.Arrays;
using Foundation.Serialization;
using System;
using System.Runtime.CompilerServices;

namespace Foundation
{
   [DataObject]
   public sealed partial class PaddedInteger : IConvertible, IComparable<PaddedInteger>, IFormattable
   {
      private Byte _precision;
      private Byte[] _value;
      private Byte _length;
      private const Byte ZeroChar = (Byte)'0';
      private static readonly PaddedInteger _empty = new PaddedInteger();
      private static Type[] _allowed = { typeof(Byte[]), typeof(UInt64), typeof(Int64), typeof(String) };
      private static Type _baseType = typeof(Byte[]);

      public static PaddedInteger Empty { [MethodImpl(MethodImplOptions.NoInlining)] get => _empty; }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public PaddedInteger()
      {
         _precision = 0;
         _length = 0;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public PaddedInteger(String value)
      {
         ParseInternal(value);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public PaddedInteger(Int64 value)
      {
         _precision = 0;
         _length = 0;
         // The decimal text is stored without validation, so precision and length stay zero even
         // for multi-digit numbers.
         _value = value.ToString().ToUtf8Bytes();
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public PaddedInteger(UInt64 value)
      {
         _precision = 0;
         _length = 0;
         _value = value.ToString().ToUtf8Bytes();
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public PaddedInteger(Byte[] value)
      {
         _precision = 0;
         _length = 0;
         _value = value;
      }

      [DataProperty("value")]
      public String Value
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get => _value == null ? null : System.Text.Encoding.UTF8.GetString(_value);
         [MethodImpl(MethodImplOptions.NoInlining)]
         private set { ParseInternal(value); }
      }

      public Byte Precision { [MethodImpl(MethodImplOptions.NoInlining)] get => _precision; }

      public Byte Length { [MethodImpl(MethodImplOptions.NoInlining)] get => _length; }

      [MethodImpl(MethodImplOptions.NoInlining)]
      private void ParseInternal(String value)
      {
         // The value must not be null, because Contains is called on it before any check.
         var hasDecimal = value.Contains(".");
         // Points are removed before TryParse, so "12.50" is checked as 1250. Text that is not an
         // integer after the removal, or that exceeds UInt64.MaxValue, throws.
         if (!UInt64.TryParse(hasDecimal ? value.Replace(".", "") : value, out _))
            throw new ArgumentOutOfRangeException("value");

         // Precision counts the characters after the last point. For "12.50", the length 5 minus
         // LastIndexOf 2 minus 1 gives 2.
         _precision = (Byte)(hasDecimal ? value.Length - value.LastIndexOf('.') - 1 : 0);
         // The cast to Byte keeps only the low eight bits, so text longer than 255 characters
         // wraps around.
         _length = (Byte)value.Length;
         _value = value.ToUtf8Bytes();
      }
   }
}
