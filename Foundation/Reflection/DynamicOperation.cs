/*
 * Keeps the Type behind IDynamicOperation; the public constructor stores it in TypeInfo, whose
 * setter is private to this class.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Foundation.Reflection
{
    public partial class DynamicOperation : IDynamicOperation
    {
        private Type _info;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DynamicOperation(Type typeInfo) => TypeInfo = typeInfo;

        public Type TypeInfo { get; [MethodImpl(MethodImplOptions.NoInlining)]  private set; }
    }
}
