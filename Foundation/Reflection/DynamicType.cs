using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Foundation.Reflection
{

    /// <summary>
    /// Provides a native version of reflection which is capable of
    /// accessing
    /// internal, public, private, fields and properties.<BR/>
    /// Using cached techniques allows for the reduction in 
    /// startup time over the original Foundation.Reflection.Reflector 
    /// as well as the original System.Reflection namespace.
    /// </summary>
    public partial class DynamicType
    {
        private static Module _module;
        private static Type[] _additionalPrimitives;

        private static Dictionary<Type,DynamicType> _cache;

        private Type _info;
        private Object _defaultValue;

        // Composition.
        private DynamicCollection   _collection;
        private DynamicConstructor  _constructor;
        private IDynamicCast        _casting;
        private IDynamicOperation   _operations;

        internal static Module Module { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DynamicType(Type info) => TypeInfo = info;

        public Type TypeInfo { get; [MethodImpl(MethodImplOptions.NoInlining)]  private set; }

        public Object DefaultValue { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }
       
        // Composed Types.
        public DynamicCollection Collection {[MethodImpl(MethodImplOptions.NoInlining)] get; }

        public DynamicConstructor Constructor {[MethodImpl(MethodImplOptions.NoInlining)] get; }

        public IDynamicCast Casting {[MethodImpl(MethodImplOptions.NoInlining)] get; }
        
        public IDynamicOperation Operations {[MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
