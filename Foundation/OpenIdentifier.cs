/*
 * Holds an identifier value whose runtime type must be Int64, UInt64, Guid, String,
 * DistributedIdentifier or a type that IsModel accepts. The constructor and the Value setter apply
 * the same type check and throw on null or on any other type. Code, LiteralStringValue and
 * StringValue are the members mapped for serialization, under the keys type, literal and value.
 * Setting StringValue routes the text through ParseInternal.
 */
using Foundation.Collections;
using Foundation.ServiceModel;
using Foundation.Serialization;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Foundation
{
   [DataObject]
   public sealed partial class OpenIdentifier : IParsableString, IComparable<OpenIdentifier>, IEquatable<OpenIdentifier>
   {
      /// <summary>
      /// Contains compares exact Type objects, so a type derived from a listed type does not match
      /// here and passes only if IsModel accepts it.
      /// </summary>
      private static Type[] _allowed = { typeof(Int64), typeof(UInt64), typeof(Guid), typeof(String), typeof(DistributedIdentifier) };

      private IdentifierType? _type;
      private Object _value;
      private string _parseFrom;

      [MethodImpl(MethodImplOptions.NoInlining)]
      public OpenIdentifier() { }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public OpenIdentifier(Object value)
      {
         if (value == null)
            throw new ArgumentNullException("value");
         // For example, an Int32 of 5 is not listed, since only Int64 is, so it throws
         // ArgumentOutOfRangeException unless IsModel accepts Int32.
         if (!_allowed.Contains(value.GetType()) && !value.GetType().IsModel())
            throw new ArgumentOutOfRangeException("value");
         _value = value;
         // Only the constructor marks the identifier as holding a direct value, because the Value
         // setter stores the value but leaves Code unchanged.
         _type = IdentifierType.Value;
      }

      [DataAttribute("type")]
      public IdentifierType? Code
      {
         get => _type;
         [MethodImpl(MethodImplOptions.NoInlining)]
         private set => _type = value;
      }

      public Object Value
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         set
         {
            if (value == null)
               throw new ArgumentNullException("value");
            if (!_allowed.Contains(value.GetType()) && !value.GetType().IsModel())
               throw new ArgumentOutOfRangeException("value");
            _value = value;
         }
      }

      [DataAttribute("literal")]
      public string LiteralStringValue { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

      [DataProperty("value")]
      public String StringValue
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { ParseInternal(_parseFrom = value); }
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      private void DeserializeInternal(Byte[] bytes)
      {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      private void ParseInternal(String value)
      {
      }
   }
}
