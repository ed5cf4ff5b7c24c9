// Stand-in: reflection helpers (type caches, primitive conversions, extensions) the Enterprise files call and nobody declares.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Enterprise.Reflection
{
	public static class MemberBindings
	{
		public const BindingFlags PublicInstance = BindingFlags.Public | BindingFlags.Instance;
	}

	public static class TypeofCache<T>
	{
		public static readonly TypeInfo TypeDetail = typeof(T).GetTypeInfo();
	}

	public static class TypeofCache
	{
		static readonly Dictionary<Type, DynamicCollection> _collections = new Dictionary<Type, DynamicCollection>();
		static readonly Dictionary<Type, IDynamicCast> _casts = new Dictionary<Type, IDynamicCast>();
		static readonly Dictionary<Type, Func<PrimitiveCast>> _primitives = new Dictionary<Type, Func<PrimitiveCast>>
		{
			{ typeof(bool), () => new BoolPrimitive() }, { typeof(byte[]), () => new ByteArrayPrimitive() },
			{ typeof(byte), () => new BytePrimitive() }, { typeof(sbyte), () => new SBytePrimitive() },
			{ typeof(short), () => new Int16Primitive() }, { typeof(int), () => new Int32Primitive() },
			{ typeof(long), () => new Int64Primitive() }, { typeof(ushort), () => new UInt16Primitive() },
			{ typeof(uint), () => new UInt32Primitive() }, { typeof(ulong), () => new UInt64Primitive() },
			{ typeof(float), () => new SinglePrimitive() }, { typeof(double), () => new DoublePrimitive() },
			{ typeof(decimal), () => new DecimalPrimitive() }, { typeof(string), () => new StringPrimitive() },
			{ typeof(Guid), () => new GuidPrimitive() }, { typeof(TimeSpan), () => new TimeSpanPrimitive() },
			{ typeof(DateTime), () => new DateTimePrimitive() }, { typeof(DateTimeOffset), () => new DateTimeOffsetPrimitive() },
		};

		public static TypeInfo GetTypeDetail(Type type) => type?.GetTypeInfo();

		public static DynamicCollection GetCollection(Type type)
		{
			lock (_collections)
				return _collections.TryGetValue(type, out var found) ? found : (_collections[type] = new DynamicCollection(type));
		}

		public static IDynamicCast GetCasting(Type type)
		{
			lock (_casts)
			{
				if (_casts.TryGetValue(type, out var found)) return found;
				IDynamicCast cast = _primitives.TryGetValue(type, out var make) ? make() : type.GetTypeInfo().IsEnum ? new EnumPrimitive(type) : (IDynamicCast)new DynamicCast(type);
				return _casts[type] = cast;
			}
		}

		internal static bool IsPrimitiveType(Type type) => _primitives.ContainsKey(type) || type.GetTypeInfo().IsEnum || type.GetTypeInfo().IsPrimitive;
	}

	public static class PrimitiveHelper
	{
		public static bool IsPrimitive(Type type)
		{
			if (type == null) return false;
			type = Nullable.GetUnderlyingType(type) ?? type;
			return TypeofCache.IsPrimitiveType(type) || type == typeof(char);
		}

		internal static object Parse(Type type, string value, string format, IFormatProvider provider)
		{
			provider = provider ?? CultureInfo.InvariantCulture;
			if (value == null || type == typeof(string)) return value;
			if (type.GetTypeInfo().IsEnum) return Enum.Parse(type, value, true);
			if (type == typeof(byte[])) return Convert.FromBase64String(value);
			if (type == typeof(Guid)) return format == null ? Guid.Parse(value) : Guid.ParseExact(value, format);
			if (type == typeof(TimeSpan)) return format == null ? TimeSpan.Parse(value, provider) : TimeSpan.ParseExact(value, format, provider);
			if (type == typeof(DateTime))
				return format == null ? DateTime.Parse(value, provider, DateTimeStyles.RoundtripKind) : DateTime.ParseExact(value, format, provider, DateTimeStyles.RoundtripKind);
			if (type == typeof(DateTimeOffset))
				return format == null ? DateTimeOffset.Parse(value, provider, DateTimeStyles.RoundtripKind) : DateTimeOffset.ParseExact(value, format, provider, DateTimeStyles.RoundtripKind);
			if (type == typeof(bool)) return bool.Parse(value);
			if (type == typeof(decimal)) return decimal.Parse(value, NumberStyles.Float, provider);
			if (type == typeof(double)) return double.Parse(value, NumberStyles.Float, provider);
			if (type == typeof(float)) return float.Parse(value, NumberStyles.Float, provider);
			return Convert.ChangeType(value, type, provider);
		}

		internal static bool TryParse(Type type, string value, string format, IFormatProvider provider, out object result)
		{
			try { result = Parse(type, value, format, provider); return true; }
			catch (Exception e) when (e is FormatException || e is OverflowException || e is ArgumentException || e is InvalidCastException) { result = null; return false; }
		}

		internal static object Cast(object value, Type resultType)
		{
			if (value == null || resultType.IsInstanceOfType(value)) return value;
			resultType = Nullable.GetUnderlyingType(resultType) ?? resultType;
			if (resultType.GetTypeInfo().IsEnum) return value is string s ? Enum.Parse(resultType, s, true) : Enum.ToObject(resultType, value);
			if (value is string text) return Parse(resultType, text, null, null);
			if (resultType == typeof(string)) return Convert.ToString(value, CultureInfo.InvariantCulture);
			return Convert.ChangeType(value, resultType, CultureInfo.InvariantCulture);
		}

		internal static bool TryCast(object value, Type resultType, out object result)
		{
			try { result = Cast(value, resultType); return true; }
			catch (Exception e) when (e is FormatException || e is OverflowException || e is ArgumentException || e is InvalidCastException) { result = null; return false; }
		}

		internal static object Operate(object left, BinaryOperationType operation, object right)
		{
			dynamic l = left, r = right;
			switch (operation)
			{
				case BinaryOperationType.Multiply: return l * r;
				case BinaryOperationType.Divide: return l / r;
				case BinaryOperationType.Remainder: return l % r;
				case BinaryOperationType.Add: return l + r;
				case BinaryOperationType.Subtract: return l - r;
				case BinaryOperationType.LeftShift: return l << r;
				case BinaryOperationType.RightShift: return l >> r;
				case BinaryOperationType.LessThan: return l < r;
				case BinaryOperationType.GreaterThan: return l > r;
				case BinaryOperationType.LessThanOrEqual: return l <= r;
				case BinaryOperationType.GreaterThanOrEqual: return l >= r;
				case BinaryOperationType.Equals: return l == r;
				case BinaryOperationType.NotEquals: return l != r;
				case BinaryOperationType.LogicalAnd: return l & r;
				case BinaryOperationType.LogicalExclusiveOr: return l ^ r;
				case BinaryOperationType.LogicalOr: return l | r;
				case BinaryOperationType.ConditionalAnd: return l && r;
				case BinaryOperationType.ConditionalOr: return l || r;
				default: throw new NotSupportedException("Unknown operation " + operation + ".");
			}
		}
	}

	public static class ReflectionExtensions
	{
		public static bool ImplementsInterface(this TypeInfo type, Type contract)
		{
			if (type == null || contract == null) return false;
			var contractInfo = contract.GetTypeInfo();
			return type.ImplementedInterfaces.Concat(type.IsInterface ? new[] { type.AsType() } : Type.EmptyTypes).Any(i =>
				i == contract || contractInfo.IsGenericTypeDefinition && i.GetTypeInfo().IsGenericType && i.GetGenericTypeDefinition() == contract);
		}

		public static MethodInfo GetSatisfiedMethod(this TypeInfo type, string name, Type[] arguments) => GetSatisfiedMethod(type, MemberBindings.PublicInstance, name, arguments);

		public static MethodInfo GetSatisfiedMethod(this TypeInfo type, BindingFlags flags, string name, Type[] arguments)
		{
			arguments = arguments ?? Type.EmptyTypes;
			return type.AsType().GetMethods(flags).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == arguments.Length &&
				m.GetParameters().Select((p, i) => p.ParameterType.IsAssignableFrom(arguments[i])).All(ok => ok));
		}
	}

	public abstract partial class PrimitiveCast
	{
		public virtual object ExplicitCast(object value, Type resultType) => PrimitiveHelper.Cast(value, resultType);
		public virtual bool TryExplicitCast(object value, Type resultType, out object result) => PrimitiveHelper.TryCast(value, resultType, out result);
		public virtual object ImplicitCast(object value) => PrimitiveHelper.Cast(value, TypeBase);
		public virtual bool TryImplicitCast(object value, out object result) => PrimitiveHelper.TryCast(value, TypeBase, out result);
	}

	public partial class DynamicOperation
	{
		public object PerformOperation(object left, BinaryOperationType operation, object right) => PrimitiveHelper.Operate(left, operation, right);
	}

	public partial class DynamicCast
	{
		MethodInfo ParseMethod(ref MethodInfo slot, params Type[] args) => slot ?? (slot = TypeBase.GetMethod("Parse", BindingFlags.Public | BindingFlags.Static, null, args, null));

		object CallParse(MethodInfo parse, params object[] args)
		{
			if (parse == null) throw new NotSupportedException(TypeBase.FullName + " cannot be parsed from text.");
			try { return parse.Invoke(null, args); }
			catch (TargetInvocationException e) { throw e.InnerException; }
		}

		public object Parse(string value) => CallParse(ParseMethod(ref _parse, typeof(string)), value);
		public object Parse(string value, string format) => CallParse(ParseMethod(ref _parseWithFormat, typeof(string), typeof(string)), value, format);
		public object Parse(string value, IFormatProvider provider) => CallParse(ParseMethod(ref _parseWithFormatProvider, typeof(string), typeof(IFormatProvider)), value, provider);
		public object Parse(string value, string format, IFormatProvider provider) => CallParse(ParseMethod(ref _parseFull, typeof(string), typeof(string), typeof(IFormatProvider)), value, format, provider);

		bool Try(Func<object> parse, out object result)
		{
			try { result = parse(); return true; }
			catch (Exception e) when (!(e is OutOfMemoryException)) { result = null; return false; }
		}

		public bool TryParse(string value, out object result) => Try(() => Parse(value), out result);
		public bool TryParse(string value, string format, out object result) => Try(() => Parse(value, format), out result);
		public bool TryParse(string value, IFormatProvider provider, out object result) => Try(() => Parse(value, provider), out result);
		public bool TryParse(string value, string format, IFormatProvider provider, out object result) => Try(() => Parse(value, format, provider), out result);

		MethodInfo FindOperator(Dictionary<Type, MethodInfo> cache, string name, Type from, Type to)
		{
			if (cache.TryGetValue(from, out var found) && found != null && found.ReturnType == to) return found;
			var op = to.GetMethods(BindingFlags.Public | BindingFlags.Static).Concat(from.GetMethods(BindingFlags.Public | BindingFlags.Static))
				.FirstOrDefault(m => m.Name == name && m.ReturnType == to && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsAssignableFrom(from));
			return cache[from] = op;
		}

		public object ExplicitCast(object value, Type resultType)
		{
			if (value == null || resultType.IsInstanceOfType(value)) return value;
			var op = FindOperator(_explicitCache, "op_Explicit", value.GetType(), resultType) ?? FindOperator(_implicitCache, "op_Implicit", value.GetType(), resultType);
			if (op == null) throw new InvalidCastException("No conversion from " + value.GetType().FullName + " to " + resultType.FullName + ".");
			return op.Invoke(null, new[] { value });
		}

		public bool TryExplicitCast(object value, Type resultType, out object result) => Try(() => ExplicitCast(value, resultType), out result);

		public object ImplicitCast(object value)
		{
			if (value == null || TypeBase.IsInstanceOfType(value)) return value;
			var op = FindOperator(_implicitCache, "op_Implicit", value.GetType(), TypeBase);
			if (op == null) throw new InvalidCastException("No implicit conversion from " + value.GetType().FullName + " to " + TypeBase.FullName + ".");
			return op.Invoke(null, new[] { value });
		}

		public bool TryImplicitCast(object value, out object result) => Try(() => ImplicitCast(value), out result);
	}

	public partial class DynamicCollection
	{
		static DynamicCollection()
		{
			_iEnumerable = typeof(IEnumerable<>).GetTypeInfo();
			_iList = typeof(IList).GetTypeInfo();
			_iListGeneric = typeof(IList<>).GetTypeInfo();
			_iDictionary = typeof(IDictionary).GetTypeInfo();
			_iDictionaryGeneric = typeof(IDictionary<,>).GetTypeInfo();
			_iSetGeneric = typeof(ISet<>).GetTypeInfo();
			_iCollectionGeneric = typeof(ICollection<>).GetTypeInfo();
		}
	}

	public partial class DynamicProperty
	{
		public object GetValue(object graph) => MemberInfo is FieldInfo field ? field.GetValue(graph) : ((PropertyInfo)MemberInfo).GetValue(graph);
	}
}

namespace Enterprise.Reflection.Casting
{
	using Enterprise.Serialization;

	public static class TypeConditionals
	{
		public static DataIntrinsic Check(Type type)
		{
			type = Nullable.GetUnderlyingType(type) ?? type;
			if (type == typeof(byte[])) return DataIntrinsic.CollectionByte;
			if (PrimitiveHelper.IsPrimitive(type)) return DataIntrinsic.Attribute;
			if (typeof(IEnumerable<string>).IsAssignableFrom(type)) return DataIntrinsic.CollectionString;
			if (typeof(IEnumerable).IsAssignableFrom(type)) return DataIntrinsic.CollectionObject;
			return DataIntrinsic.Structure;
		}
	}
}

namespace Enterprise.Reflection.Extensions { }
