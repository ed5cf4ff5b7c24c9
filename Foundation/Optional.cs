/*
 * Wraps a value together with a flag that records whether one was supplied, so a null or default T
 * can still count as present.
 */
using System;
using System.Runtime.CompilerServices;

namespace Foundation
{
   public struct Optional<T>
   {
      private T _value;
      private Boolean _hasValue;

      /// <summary>
      /// default(Optional&lt;T&gt;) leaves _hasValue false and _value at default(T), so Undefined
      /// reports no value.
      /// </summary>
      public static Optional<T> Undefined { [MethodImpl(MethodImplOptions.NoInlining)] get => default(Optional<T>); }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public Optional(T value)
      {
         _value = value;
         _hasValue = true;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      private Optional(bool value) : this()
      {
         _hasValue = value;
      }

      public Boolean HasValue { [MethodImpl(MethodImplOptions.NoInlining)] get => _hasValue; }

      public T Value { [MethodImpl(MethodImplOptions.NoInlining)] get => _value; }
   }
}
