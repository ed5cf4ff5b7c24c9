using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using Foundation.Reflection.Primitives;

namespace Foundation.Reflection
{
    /// <summary>
    /// Provides a native version of reflection which is capable of
    /// accessing
    /// internal, public, private, fields and properties.
    /// </summary>

    public partial class DynamicCast : IDynamicCast, INullableDynamicCast
    {
        private delegate Object ParseDelegate(String value);
        private delegate Object ParseWithFormatDelegate(String value, String format);
        private delegate Object ParseWithFormatProviderDelegate(String value, IFormatProvider provider);
        private delegate Object ParseFullDelegate(String value, String format, IFormatProvider provider);

        private static Type _nullableType;
        private static Type _optionalType;

        private Type _info;
        private Type _nullInfo;
        private IDynamicCast _nullCast;

        private Boolean _primitive;

        private Dictionary<Type,CastObjectDelegate> _explicitCache;
        private Dictionary<Type,CastObjectDelegate> _implicitCache;

        private static StringPrimitive _stringCaster = new StringPrimitive();

        private ParseDelegate _parse;
        private ParseWithFormatDelegate _parseWithFormat;
        private ParseWithFormatProviderDelegate _parseWithFormatProvider;
        private ParseFullDelegate _parseFull;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DynamicCast()
        {
            _nullableType = typeof(Nullable<>);
            _optionalType = typeof(OptBoolean);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DynamicCast(Type info) => AssignNullableType(TypeInfo = info);

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AssignNullableType(Type baseType)
        {
            /* Only structs can be nullable. At this point there is no other
             * way to determine this. Note that pointers are considered to be
             * structs. */
            if((baseType = Nullable.GetUnderlyingType(baseType)) != null)
            {
                NullableValueType = baseType;
                NullableValueCast = baseType.Caster();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AssignOptionalType(Type baseType)
        {
            /* Only structs can be nullable. At this point there is no other
             * way to determine this. Note that pointers are considered to be
             * structs. */
            if(baseType.IsValueType)
            {
                NullableValueType = baseType;
                NullableValueCast = baseType.Caster();
            }
        }

        public Type TypeInfo { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        public Type NullableValueType { get; [MethodImpl(MethodImplOptions.NoInlining)]  private set; }

        public IDynamicCast NullableValueCast { get; [MethodImpl(MethodImplOptions.NoInlining)]  private set; }

        public Boolean IsPrimitive { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        
        public Boolean IsParsable {[MethodImpl(MethodImplOptions.NoInlining)] get; private set; }
    }
}
