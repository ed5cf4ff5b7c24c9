// Stand-in: the serialization contracts (interfaces of the map classes) and the map members their callers use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Foundation.Reflection;

namespace Foundation.Serialization
{
    public interface ISerializationName { string Name { get; } string Namespace { get; } }

    public interface ISerializationTypeResolver { ITypeMap Map(Type type); }

    public interface ITypeMapCollection : IList<ITypeMap> { }

    public interface IDependencyMap : Foundation.Discovery.IDependencyLocator { MemberInfo Member { get; } }

    public interface IDependencyMapCollection : IList<IDependencyMap> { }

    public interface IDerivedTypeMap { ISerializationName Name { get; } ITypeMap Type { get; } }

    public interface IDerivedTypeCollection { int Count { get; } }

    public interface IPropertyMapCollection : IEnumerable<IPropertyMap>
    {
        int Count { get; }
        IPropertyMap this[int index] { get; }
        IPropertyMap this[string name] { get; }
        void Add(IPropertyMap item);
        bool Remove(IPropertyMap item);
    }

    public interface IPropertyMap
    {
        string Name { get; }
        string Group { get; }
        ITypeMap Map { get; }
        DynamicProperty PropertyAccess { get; }
        DataPrimitiveType PrimitiveType { get; }
        EmitValue EmitNull { get; }
        bool IsDictionary { get; }
        bool IsOptional { get; }
        bool IsValueType { get; }
        bool IsNullable { get; }
        ITypeMap Type => this.Map;
        DynamicProperty Access => this.PropertyAccess;
    }

    public interface ITypeMap
    {
        Type Type { get; }
        bool IsOptional { get; }
        string Name { get; }
        string Namespace { get; }
        DynamicType TypeManagement { get; }
        NewObjectDelegate DefaultConstructor { get; }
        IPropertyMapCollection Properties { get; }
        IDependencyMapCollection Dependencies { get; }
        ITypeMap BaseType { get; }
        ITypeMapCollection Interfaces { get; }
        IDerivedTypeCollection ImplementedBy { get; }
        string ItemsField { get; }
        string TypeField { get; }
        ITypeMap DefaultType { get; }
        ITypeMap DefaultCollection { get; }
        ITypeMap DefaultDictionary { get; }
        ITypeMap CollectionValue { get; }
        IPropertyMap ValueProperty { get; }
        IPropertyMap CollectionProperty { get; }
        IPropertyMap DictionaryProperty { get; }
        DataPrimitiveType PrimitiveType { get; }
        EmitValue EmitNull { get; }
        EmitValue EmitDefaultValue { get; }
        DataAccessMode Access { get; }
        StringComparer Comparison { get; }
        int MaximumDepth { get; }
        long MaximumSize { get; }
        bool IsCollection { get; }
        bool IsDictionary { get; }
        DataObjectAttribute Attribute { get; }
    }

    public interface IDataObjectAttribute { DataAccessMode Mode { get; } }

    public interface IDataSerializedObjectAttribute : IDataObjectAttribute { string Name { get; } string Namespace { get; } string Items { get; } string Type { get; } }

    public interface IDataInterfaceAttribute : IDataObjectAttribute { Type DefaultType { get; } Type DefaultCollection { get; } Type DefaultDictionary { get; } IDerivedTypeCollection ImplementedBy { get; } }

    public interface IDataPropertyAttribute
    {
        string Name { get; }
        DataPrimitiveType PrimitiveType { get; }
        EmitValue EmitNull { get; }
        EmitValue EmitDefaultValue { get; }
        bool AccessModeSpecifed { get; }
        DataAccessMode Mode { get; }
        bool IsNullableSpecified { get; }
        bool IsNullable { get; }
        bool RequiredSpecified { get; }
        bool Required { get; }
    }

    public interface IDataDependencyAttribute { Type DependencyType(Func<Type, ITypeMap> map); string KeyName { get; } }

    public interface IDeserialization { void OnDeserializing(object graph); void OnDeserialized(object graph); }

    public interface ICollectionDeserialization
    {
        void AppendFromDeserialization(MapDeserializationOptions options, object item);
        void Adding() { }
        void Added() { }
        void Completed() { }
        void Deserialize(object items, Action<object> add, ICollection input, MapDeserializationOptions options) => this.Deserialize(add, input, options);
        void Deserialize(Action<object> add, ICollection input, MapDeserializationOptions options) { foreach (var item in input) this.AppendFromDeserialization(options, item); }
    }

    public interface IDictionarySerialization
    {
        IDictionary<string, object> AdditionalProperties => null;
        IEnumerator<KeyValuePair<string, object>> GetEnumerator() => (this.AdditionalProperties ?? new Dictionary<string, object>()).GetEnumerator();
    }

    public interface IDictionaryDeserialization { void AppendFromDeserialization(MapDeserializationOptions options, string key, object value); }

    public interface ICustomDictionarySerialization : IDictionaryDeserialization { }

    public interface ICollectionSerialization
    {
        IEnumerator<object> GetEnumerator() => this.Enumerate(null).GetEnumerator();
        IEnumerable<object> Enumerate(MapSerializationOptions options) => new EnumeratorSource(this.GetEnumerator);
    }

    public interface ICustomCollectionSerialization : ICollectionSerialization { }

    public class MapSerializationOptions { }

    // Wraps an enumerator factory as a sequence.
    sealed class EnumeratorSource : IEnumerable<object>
    {
        readonly Func<IEnumerator<object>> _get;
        public EnumeratorSource(Func<IEnumerator<object>> get) => this._get = get;
        public IEnumerator<object> GetEnumerator() => this._get();
        IEnumerator IEnumerable.GetEnumerator() => this._get();
    }

    public sealed partial class DataObjectAttribute : IDataSerializedObjectAttribute
    {
        public static readonly DataObjectAttribute Default = new DataObjectAttribute { maximumDepth = 64 };
        public DataAccessMode Mode => this.access;
        public string Items => this.itemsField;
        string IDataSerializedObjectAttribute.Type => this.typeField;
        public bool IsISerialized => false;
        public bool IsAnomaly => false;
    }

    public partial class DataPropertyAttribute
    {
        public bool AccessModeSpecifed => this.Access != DataAccessMode.Default;
        public DataAccessMode Mode => this.Access;
        public bool IsNullableSpecified => false;
        public bool IsNullable => false;
        public bool RequiredSpecified => this.IsRequired;
        public bool Required => this.IsRequired;
    }

    public partial class DataDependencyAttribute
    {
        Type IDataDependencyAttribute.DependencyType(Func<Type, ITypeMap> map) => this.DependencyType;
    }

    public partial class SerializationTypeResolver
    {
        public SerializationTypeResolver()
        {
            this._mappings = new Dictionary<Type, ITypeMap>();
            this._gate = new System.Threading.AutoResetEvent(true);
            this._syncRoot = new object();
        }

        static SerializationTypeResolver() => _default = new SerializationTypeResolver();

        // Returns the map of a type, setting it up on first use (primitives and collections carry no property maps).
        public ITypeMap Map(Type type)
        {
            if (type == null) return null;
            lock (this._syncRoot)
            {
                if (this._mappings.TryGetValue(type, out var found)) return found;
                var map = new TypeMap(type) { PrimitiveType = TypeMap.PrimitiveOf(type) };
                this._mappings[type] = map;
                if (map.PrimitiveType == DataPrimitiveType.None && map.IsCollection == false && map.IsDictionary == false)
                    map.Setup(this.Map, DataObjectAttribute.Default);
                else
                {
                    map.Name = type.Name;
                    map.TypeManagement = type.GetDynamicType();
                    map.DefaultConstructor = map.TypeManagement.CreateObjectHandler();
                    map.Comparison = StringComparer.Ordinal;
                    map.MaximumDepth = DataObjectAttribute.Default.MaximumDepth;
                    if (map.IsDictionary || map.IsCollection) map.CollectionValue = this.Map(TypeMap.ItemType(type));
                }
                return map;
            }
        }
    }

    public partial class TypeMap
    {
        DataObjectAttribute _attribute;

        public DataObjectAttribute Attribute => this._attribute ??= this.Type.GetCustomAttributes(typeof(DataObjectAttribute), false).OfType<DataObjectAttribute>().FirstOrDefault() ?? DataObjectAttribute.Default;

        public bool IsDictionary => typeof(IDictionary).IsAssignableFrom(this.Type);

        public bool IsCollection => this.IsDictionary == false && this.Type != typeof(string) && typeof(IEnumerable).IsAssignableFrom(this.Type);

        internal static Type ItemType(Type type)
        {
            if (type.IsArray) return type.GetElementType();
            var g = type.GetInterfaces().Concat(new[] { type }).FirstOrDefault(i => i.IsGenericType && (i.GetGenericTypeDefinition() == typeof(IDictionary<,>) || i.GetGenericTypeDefinition() == typeof(IEnumerable<>)));
            return g?.GetGenericArguments().Last() ?? typeof(object);
        }

        internal static DataPrimitiveType PrimitiveOf(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsEnum) return DataPrimitiveType.Enum;
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean: return DataPrimitiveType.Bool;
                case TypeCode.Byte: return DataPrimitiveType.Byte;
                case TypeCode.SByte: return DataPrimitiveType.SByte;
                case TypeCode.Int16: return DataPrimitiveType.Int16;
                case TypeCode.UInt16: return DataPrimitiveType.UInt16;
                case TypeCode.Int32: return DataPrimitiveType.Int32;
                case TypeCode.UInt32: return DataPrimitiveType.UInt32;
                case TypeCode.Int64: return DataPrimitiveType.Int64;
                case TypeCode.UInt64: return DataPrimitiveType.UInt64;
                case TypeCode.Single: return DataPrimitiveType.Single;
                case TypeCode.Double: return DataPrimitiveType.Double;
                case TypeCode.Decimal: return DataPrimitiveType.Decimal;
                case TypeCode.DateTime: return DataPrimitiveType.DateTime;
                case TypeCode.Char: case TypeCode.String: return DataPrimitiveType.String;
            }
            if (type == typeof(TimeSpan)) return DataPrimitiveType.TimeSpan;
            if (type == typeof(Guid) || type == typeof(Uri) || type == typeof(DateTimeOffset)) return DataPrimitiveType.String;
            return DataPrimitiveType.None;
        }

        public static object GetPrimitiveValue(ITypeMap map, object value, out DataPrimitiveType primitive)
        {
            primitive = map.PrimitiveType;
            return primitive == DataPrimitiveType.None ? value : map.InvokeIn(value);
        }

        public static object GetOptionalValue(OptionalTypeMap map, object value) => value;
    }

    public class InterfaceMap : TypeMap
    {
        public InterfaceMap(Type forType) : base(forType) { }

        public Type ImplementationType => this.Type.IsInterface || this.Type.IsAbstract ? null : this.Type;
    }

    public partial class OptionalTypeMap
    {
        public bool IsCollection => this._baseMap?.IsCollection ?? false;
        public bool IsDictionary => this._baseMap?.IsDictionary ?? false;
        public DataObjectAttribute Attribute => this._baseMap?.Attribute ?? DataObjectAttribute.Default;
    }

    public partial class PropertyMap
    {
        bool _isNullable;

        public PropertyMap(MemberInfo member, IDataPropertyAttribute attribute, Func<Type, ITypeMap> mapType)
        {
            this._member = member;
            this._name = String.IsNullOrEmpty(attribute.Name) ? member?.Name : attribute.Name;
            this._primitive = attribute.PrimitiveType;
            this._emitNull = attribute.EmitNull;
            this._emitDefault = attribute.EmitDefaultValue;
            this._attributes = member?.GetCustomAttributes(true).OfType<Attribute>();
            if (member != null)
            {
                this._property = new DynamicProperty(member);
                this._propertyType = mapType(this._property.PropertyType);
                this._get = this._property.GetHandler();
                this._set = this._property.SetHandler();
            }
        }

        public ITypeMap Map => this._propertyType;
        public DynamicProperty PropertyAccess => this._property;
        public string Group => null;
        public bool IsDictionary => this._propertyType?.IsDictionary ?? false;
        public bool IsOptional => this._optionalType != null;
        public bool IsValueType => this._property?.PropertyType.IsValueType ?? false;
        public bool IsNullable { get => this._isNullable || (this._property != null && Nullable.GetUnderlyingType(this._property.PropertyType) != null); protected internal set => this._isNullable = value; }
        public bool Required { get => this._required; protected internal set => this._required = value; }
    }

    public static class TypeMapExtensions
    {
        // Converts a parsed value into the map's type.
        public static object InvokeIn(this ITypeMap map, object value)
        {
            if (map == null || value == null) return value;
            var type = Nullable.GetUnderlyingType(map.Type) ?? map.Type;
            if (type.IsInstanceOfType(value)) return value;
            var text = Convert.ToString(value, CultureInfo.InvariantCulture);
            if (type.IsEnum) return Enum.Parse(type, text, true);
            if (type == typeof(Guid)) return Guid.Parse(text);
            if (type == typeof(Uri)) return new Uri(text, UriKind.RelativeOrAbsolute);
            if (type == typeof(TimeSpan)) return System.Xml.XmlConvert.ToTimeSpan(text);
            if (type == typeof(DateTimeOffset)) return DateTimeOffset.Parse(text, CultureInfo.InvariantCulture);
            if (type == typeof(DateTime)) return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        public static object InvokeOut(this ITypeMap map, object value) => map.InvokeIn(value);
    }

    public partial class MapDeserializer
    {
        // Builds an object of the map's type from a parsed dictionary (or converts a primitive value).
        public static object Deserialize(ITypeMap map, object input, MapDeserializationOptions options = null)
        {
            if (input is IDictionary values && map.IsDictionary == false && map.DefaultConstructor != null)
            {
                var result = map.DefaultConstructor();
                foreach (var prop in map.Properties)
                    if (values.Contains(prop.Name))
                        prop.PropertyAccess.SetHandler()(result, DeserializeValue(prop.Map, values[prop.Name], options));
                return result;
            }
            if (input is IList list && map.IsCollection && map.Type.IsInstanceOfType(input) == false)
            {
                if (map.Type.IsArray)
                {
                    var array = Array.CreateInstance(map.Type.GetElementType(), list.Count);
                    for (var i = 0; i < list.Count; i++) array.SetValue(DeserializeValue(map.CollectionValue, list[i], options), i);
                    return array;
                }
                if (map.DefaultConstructor?.Invoke() is IList target)
                {
                    foreach (var item in list) target.Add(DeserializeValue(map.CollectionValue, item, options));
                    return target;
                }
            }
            if (input is IDictionary entries && map.IsDictionary && map.Type.IsInstanceOfType(input) == false && map.DefaultConstructor?.Invoke() is IDictionary dictionary)
            {
                foreach (DictionaryEntry entry in entries) dictionary[entry.Key] = DeserializeValue(map.CollectionValue, entry.Value, options);
                return dictionary;
            }
            return map.InvokeIn(input);
        }

        // Converts a nested value, building objects and collections recursively when the value is not already of the map's type.
        private static object DeserializeValue(ITypeMap map, object value, MapDeserializationOptions options) =>
            map == null || value == null || map.Type.IsInstanceOfType(value) ? map.InvokeIn(value) : Deserialize(map, value, options);
    }

    public static class DefaultSerializationConstructors
    {
        public static ISerializationTypeResolver Resolver => SerializationTypeResolver.Default;

        public static class Constants
        {
            public static readonly char[] DigitPair = Enumerable.Range(0, 100).SelectMany(i => i.ToString("00")).ToArray();
            public static readonly char[] DigitTable = DigitPair;
            public static readonly DigitCount InlineDigitCount = new DigitCount();
            public const int LargestDigit19 = 19;
            public const long TicksPerDay = TimeSpan.TicksPerDay, TicksPerHour = TimeSpan.TicksPerHour, TicksPerMinute = TimeSpan.TicksPerMinute, TicksPerSecond = TimeSpan.TicksPerSecond;
        }

        public sealed class DigitCount
        {
            public int this[ulong value] { get { var n = 1; while ((value /= 10) > 0) n++; return n; } }
            public int this[long value] => this[(ulong)Math.Abs(value)];
        }
    }
}

namespace Foundation.Serialization
{
    public partial class PropertyMapCollection
    {
        public IPropertyMap this[string name] => this._index.TryGetValue(name, out var found) ? found : null;

        public bool Remove(IPropertyMap item) => this._mappings.Remove(item) && this._index.Remove(item.Name);

        public IEnumerator<IPropertyMap> GetEnumerator() => this._mappings.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();
    }
}

namespace Foundation.Serialization
{
    public class SerializationFormatException : FormatException
    {
        public SerializationFormatException(string message) : base(message) { }
    }

    internal static class OptionalTypes
    {
        // The optional variant of a data type: the generic optional type closed over it.
        public static Type GetType(Type include, Type optionalType) => optionalType.IsGenericTypeDefinition ? optionalType.MakeGenericType(include) : null;
    }

    public partial class TypeMap
    {
        static void ImportDependencyMaps(IDependencyMapCollection list, Type rootType, IEnumerable<IDataDependencyAttribute> attributes)
        {
            foreach (var attribute in attributes) AppendDependencyMap((DependencyMapCollection)list, rootType, attribute);
        }

        // Copies the dependencies a base type or interface declares that the list does not hold yet.
        static void ImportFrom(IDependencyMapCollection list, IDependencyMapCollection from)
        {
            if (from == null) return;
            foreach (var map in from)
                if (!list.Any(m => m.Member == map.Member)) list.Add(map);
        }
    }

    public partial class DependencyMap
    {
        protected internal DependencyMap(MemberInfo member, Type dependencyType, string keyName)
        {
            this.Member = member;
            this.DependencyType = dependencyType;
            this.KeyName = keyName;
            if (member is PropertyInfo || member is FieldInfo)
            {
                this.Accessor = new DynamicProperty(member);
                this.GetMethod = this.Accessor.GetHandler();
                this.SetMethod = this.Accessor.SetHandler();
            }
        }
    }
}

namespace Foundation.ServiceModel
{
    public interface IFault { }

    public partial class Anomaly
    {
        public void Add(string key, object value) => (_overflow ??= new Dictionary<string, object>())[key] = value;

        // The anomaly type that stands in for a data contract with no default type of its own.
        public static Type GetAnomaly(Type contract) => contract != null && contract.IsAssignableFrom(typeof(Anomaly)) ? typeof(Anomaly) : null;
    }
}
