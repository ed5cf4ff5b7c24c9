// Stand-in: the primitives' parse rules, casts and binary operations (compiled expressions), and the caster lookup.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using System.Net;
using System.Reflection;
using System.Security.Principal;
using Foundation.Reflection.Primitives;

#pragma warning disable CA1416 // SecurityIdentifier is marked Windows-only

namespace Foundation
{
    public enum OptBoolean { Default, True, False }
}

namespace Foundation.Reflection
{
    public static partial class Reflector
    {
        static readonly Dictionary<Type, IDynamicCast> _casters = new Dictionary<Type, IDynamicCast>();
        static readonly PrimitiveCast[] _primitives =
        {
            new BoolPrimitive(), new BytePrimitive(), new SBytePrimitive(), new Int16Primitive(), new UInt16Primitive(), new Int32Primitive(),
            new UInt32Primitive(), new Int64Primitive(), new UInt64Primitive(), new SinglePrimitive(), new DoublePrimitive(), new DecimalPrimitive(),
            new DateTimePrimitive(), new DateTimeOffsetPrimitive(), new TimeSpanPrimitive(), new GuidPrimitive(), new StringPrimitive(),
            new ByteArrayPrimitive(), new UriPrimitive(), new IPAddressPrimitive(), new SecurityIdentifierPrimitive()
        };

        // The primitive caster of a type, an EnumPrimitive for enums, else a DynamicCast over the type's own Parse methods.
        public static IDynamicCast Caster(this Type type)
        {
            lock (_casters)
            {
                if (_casters.TryGetValue(type, out var cast)) return cast;
                cast = (IDynamicCast)Array.Find(_primitives, p => p.TypeInfo == type) ?? (type.IsEnum ? new EnumPrimitive(type) : new DynamicCast(type).Prepare());
                return _casters[type] = cast;
            }
        }
    }

    public static partial class DynamicOperations
    {
        static readonly ExpressionType[] _kinds =
        {
            ExpressionType.Extension, ExpressionType.Multiply, ExpressionType.Divide, ExpressionType.Modulo, ExpressionType.Add, ExpressionType.Subtract,
            ExpressionType.LeftShift, ExpressionType.RightShift, ExpressionType.LessThan, ExpressionType.GreaterThan, ExpressionType.LessThanOrEqual,
            ExpressionType.GreaterThanOrEqual, ExpressionType.Equal, ExpressionType.NotEqual, ExpressionType.And, ExpressionType.ExclusiveOr,
            ExpressionType.Or, ExpressionType.AndAlso, ExpressionType.OrElse
        };
        static readonly Dictionary<(Type, BinaryOperationType), Func<object, object, object>> _operations = new Dictionary<(Type, BinaryOperationType), Func<object, object, object>>();

        public static bool Attempt(Func<object> action, out object result)
        {
            try { result = action(); return true; }
            catch (Exception e) when (e is FormatException || e is OverflowException || e is ArgumentException || e is InvalidCastException || e is InvalidOperationException)
            {
                result = null;
                return false;
            }
        }

        // Applies the operator of the type (small integers are promoted to int, as C# does; strings add by concatenation).
        public static object Perform(Type type, object left, BinaryOperationType operation, object right)
        {
            Func<object, object, object> handler;
            lock (_operations)
                if (!_operations.TryGetValue((type, operation), out handler))
                    _operations[(type, operation)] = handler = Compile(type, operation);
            return handler(left, right);
        }

        static Func<object, object, object> Compile(Type type, BinaryOperationType operation)
        {
            ParameterExpression l = Expression.Parameter(typeof(object)), r = Expression.Parameter(typeof(object));
            var shift = operation == BinaryOperationType.LeftShift || operation == BinaryOperationType.RightShift;
            var promoted = Type.GetTypeCode(type) is TypeCode.Byte or TypeCode.SByte or TypeCode.Int16 or TypeCode.UInt16 or TypeCode.Char ? typeof(int) : type;
            Expression a = Expression.Convert(Expression.Convert(l, type), promoted), b = shift ? Expression.Convert(r, typeof(int)) : Expression.Convert(Expression.Convert(r, type), promoted);
            var body = type == typeof(string) && operation == BinaryOperationType.Add
                ? Expression.Add(a, b, typeof(string).GetMethod(nameof(String.Concat), new[] { type, type }))
                : Expression.MakeBinary(_kinds[(int)operation], a, b);
            return Expression.Lambda<Func<object, object, object>>(Expression.Convert(body, typeof(object)), l, r).Compile();
        }

        // Converts a value from one type to another with the language's conversions (user operators included), cached by the varying type.
        public static object Cast(Dictionary<Type, CastObjectDelegate> cache, Type key, object value, Type from, Type to)
        {
            if (value == null || to.IsInstanceOfType(value)) return value;
            CastObjectDelegate handler;
            lock (cache)
                if (!cache.TryGetValue(key, out handler))
                {
                    var v = Expression.Parameter(typeof(object));
                    cache[key] = handler = Expression.Lambda<CastObjectDelegate>(Expression.Convert(Expression.Convert(Expression.Convert(v, from), to), typeof(object)), v).Compile();
                }
            return handler(value);
        }
    }

    public partial class DynamicOperation
    {
        public object PerformOperation(object left, BinaryOperationType operation, object right) => DynamicOperations.Perform(TypeInfo, left, operation, right);
    }

    public partial class DynamicCast
    {
        // Binds the type's static Parse(string[, IFormatProvider]) and ParseExact(string, string[, IFormatProvider]) methods.
        internal DynamicCast Prepare()
        {
            MethodInfo Find(string name, params Type[] args) => TypeInfo.GetMethod(name, BindingFlags.Public | BindingFlags.Static, null, args, null);
            object Call(MethodInfo method, params object[] args)
            {
                try { return method.Invoke(null, args); }
                catch (TargetInvocationException e) { throw e.InnerException; }
            }
            if (Find("Parse", typeof(string)) is MethodInfo parse) _parse = value => Call(parse, value);
            if (Find("ParseExact", typeof(string), typeof(string)) is MethodInfo exact) _parseWithFormat = (value, format) => Call(exact, value, format);
            if (Find("Parse", typeof(string), typeof(IFormatProvider)) is MethodInfo culture) _parseWithFormatProvider = (value, provider) => Call(culture, value, provider);
            if (Find("ParseExact", typeof(string), typeof(string), typeof(IFormatProvider)) is MethodInfo full) _parseFull = (value, format, provider) => Call(full, value, format, provider);
            IsParsable = NullableValueCast?.IsParsable ?? (_parse != null || _parseWithFormat != null || _parseWithFormatProvider != null || _parseFull != null);
            return this;
        }

        public object Parse(string value) => Parse(value, null, null);
        public object Parse(string value, string format) => Parse(value, format, null);
        public object Parse(string value, IFormatProvider provider) => Parse(value, null, provider);

        public object Parse(string value, string format, IFormatProvider provider)
        {
            if (NullableValueCast != null) return value == null ? null : NullableValueCast.Parse(value, format, provider);
            if (format != null && _parseFull != null) return _parseFull(value, format, provider ?? CultureInfo.InvariantCulture);
            if (format != null && _parseWithFormat != null) return _parseWithFormat(value, format);
            if (_parseWithFormatProvider != null) return _parseWithFormatProvider(value, provider ?? CultureInfo.InvariantCulture);
            if (_parse != null) return _parse(value);
            throw new InvalidCastException($"{TypeInfo} cannot be parsed from a string.");
        }

        public bool TryParse(string value, out object result) => TryParse(value, null, null, out result);
        public bool TryParse(string value, string format, out object result) => TryParse(value, format, null, out result);
        public bool TryParse(string value, IFormatProvider provider, out object result) => TryParse(value, null, provider, out result);
        public bool TryParse(string value, string format, IFormatProvider provider, out object result) => DynamicOperations.Attempt(() => Parse(value, format, provider), out result);

        public object ExplicitCast(object value, Type resultType) => DynamicOperations.Cast(_explicitCache ??= new Dictionary<Type, CastObjectDelegate>(), resultType, value, TypeInfo, resultType);
        public bool TryExplicitCast(object value, Type resultType, out object result) => DynamicOperations.Attempt(() => ExplicitCast(value, resultType), out result);
        public object ImplicitCast(object value) => value is string text && TypeInfo != typeof(string) ? Parse(text) : DynamicOperations.Cast(_implicitCache ??= new Dictionary<Type, CastObjectDelegate>(), value?.GetType(), value, value?.GetType(), TypeInfo);
        public bool TryImplicitCast(object value, out object result) => DynamicOperations.Attempt(() => ImplicitCast(value), out result);
    }
}

namespace Foundation.Reflection.Primitives
{
    public abstract partial class PrimitiveCast
    {
        protected static object Number<T>(string value, IFormatProvider provider) where T : IParsable<T> => T.Parse(value, provider ?? CultureInfo.InvariantCulture);

        // An explicit cast converts a value of this type to another; an implicit one brings a value (or its text) to this type.
        public object ExplicitCast(object value, Type resultType) => DynamicOperations.Cast(_explicitCache ??= new Dictionary<Type, CastObjectDelegate>(), resultType, value, TypeInfo, resultType);
        public bool TryExplicitCast(object value, Type resultType, out object result) => DynamicOperations.Attempt(() => ExplicitCast(value, resultType), out result);
        public object ImplicitCast(object value) => value is string text ? Parse(text) : DynamicOperations.Cast(_implicitCache ??= new Dictionary<Type, CastObjectDelegate>(), value?.GetType(), value, value?.GetType(), TypeInfo);
        public bool TryImplicitCast(object value, out object result) => DynamicOperations.Attempt(() => ImplicitCast(value), out result);
    }

    public partial class BoolPrimitive
    {
        static BoolPrimitive() => _primitiveType = typeof(Boolean);
        public override object Parse(string value, string format, IFormatProvider provider) => Boolean.Parse(value);
    }

    public partial class BytePrimitive { public override object Parse(string value, string format, IFormatProvider provider) => Number<Byte>(value, provider); }
    public partial class SBytePrimitive { public override object Parse(string value, string format, IFormatProvider provider) => Number<SByte>(value, provider); }
    public partial class Int16Primitive { public override object Parse(string value, string format, IFormatProvider provider) => Number<Int16>(value, provider); }
    public partial class UInt16Primitive { public override object Parse(string value, string format, IFormatProvider provider) => Number<UInt16>(value, provider); }
    public partial class Int32Primitive { public override object Parse(string value, string format, IFormatProvider provider) => Number<Int32>(value, provider); }
    public partial class UInt32Primitive { public override object Parse(string value, string format, IFormatProvider provider) => Number<UInt32>(value, provider); }
    public partial class Int64Primitive { public override object Parse(string value, string format, IFormatProvider provider) => Number<Int64>(value, provider); }
    public partial class UInt64Primitive { public override object Parse(string value, string format, IFormatProvider provider) => Number<UInt64>(value, provider); }
    public partial class SinglePrimitive { public override object Parse(string value, string format, IFormatProvider provider) => Number<Single>(value, provider); }
    public partial class DoublePrimitive { public override object Parse(string value, string format, IFormatProvider provider) => Number<Double>(value, provider); }
    public partial class DecimalPrimitive { public override object Parse(string value, string format, IFormatProvider provider) => Decimal.Parse(value, provider ?? _defaultCulture); }

    public partial class DateTimePrimitive
    {
        public override object Parse(string value, string format, IFormatProvider provider) => format == null
            ? DateTime.Parse(value, provider ?? CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind)
            : DateTime.ParseExact(value, format, provider ?? CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
    }

    public partial class DateTimeOffsetPrimitive
    {
        public override object Parse(string value, string format, IFormatProvider provider) => format == null
            ? DateTimeOffset.Parse(value, provider ?? CultureInfo.InvariantCulture)
            : DateTimeOffset.ParseExact(value, format, provider ?? CultureInfo.InvariantCulture);
    }

    public partial class TimeSpanPrimitive
    {
        public override object Parse(string value, string format, IFormatProvider provider) => format == null
            ? TimeSpan.Parse(value, provider ?? CultureInfo.InvariantCulture)
            : TimeSpan.ParseExact(value, format, provider ?? CultureInfo.InvariantCulture);
    }

    public partial class GuidPrimitive { public override object Parse(string value, string format, IFormatProvider provider) => format == null ? Guid.Parse(value) : Guid.ParseExact(value, format); }
    public partial class StringPrimitive { public override object Parse(string value, string format, IFormatProvider provider) => value; }
    public partial class ByteArrayPrimitive { public override object Parse(string value, string format, IFormatProvider provider) => Convert.FromBase64String(value); }
    public partial class UriPrimitive { public override object Parse(string value, string format, IFormatProvider provider) => new Uri(value, UriKind.RelativeOrAbsolute); }
    public partial class IPAddressPrimitive { public override object Parse(string value, string format, IFormatProvider provider) => IPAddress.Parse(value); }
    public partial class SecurityIdentifierPrimitive { public override object Parse(string value, string format, IFormatProvider provider) => new SecurityIdentifier(value); }
    public partial class EnumPrimitive { public override object Parse(string value, string format, IFormatProvider provider) => Enum.Parse(TypeInfo, value); }
}
