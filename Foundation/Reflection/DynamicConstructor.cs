/*
 * Holds the Type a dynamic constructor describes; the internal constructor stores the given Type
 * in both the private field and the TypeInfo property, whose setter is private.
 */
using System;
using System.Runtime.CompilerServices;

namespace Foundation.Reflection
{
    public class DynamicConstructor
    {
        private Type  _info;
        private NewObjectDelegate _defaultNew;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DynamicConstructor(Type info) => TypeInfo = _info = info;

        public Type TypeInfo { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        public NewObjectDelegate DefaultConstructor { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }
    }
}
