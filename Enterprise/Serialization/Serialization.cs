// Stand-in: the serialization types, map members and helpers the Enterprise files call and nobody declares.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Enterprise.Reflection;

namespace Enterprise.Serialization
{
	public enum DataGetType { Default, Text, Value }
	public enum DataIntrinsic { Structure, Attribute, CollectionString, CollectionObject, CollectionByte }
	[Flags] public enum DataResultFilter { None = 0, Indexed = 1 }
	public enum DataOutputCompression { None, Data, Name }
	public enum DataKeyScope { Local, Global, Custom, Friendly }
	public enum DataMemberMask { Robust, Strict }
	public enum DataEligibility { ReadWrite, ReadOnly, WriteOnly, None }

	public interface IDataPropertyAttribute
	{
		string Name { get; }
		DataSetType DataSet { get; }
	}

	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class SerializationIgnoreAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class SerializationKeyAttribute : Attribute
	{
		public SerializationKeyAttribute(DataKeyScope scope = DataKeyScope.Local, string name = null) { Scope = scope; Name = name; }
		public DataKeyScope Scope { get; set; }
		public string Name { get; set; }
		public Type TargetType { get; set; }

		public static explicit operator DataKeyMap(SerializationKeyAttribute key) => new DataKeyMap { Name = key.Name, Scope = key.Scope, TargetType = key.TargetType };
	}

	public partial class DataKeyMap
	{
		public DataKeyScope Scope { get; set; }
		public Type TargetType { get; set; }
	}

	public static class DataMemberExtensions
	{
		extension(IDataOutputMap map)
		{
			public DataOutputCompression Compression => DataOutputCompression.None;
		}

		extension(DataMemberAttribute member)
		{
			public DataValue IncludeValue => DataValue.PropertyOrField;
			public bool IsNested => false;
			public bool IgnoreCase => false;
		}
	}

	public abstract partial class DataSetAttribute
	{
		protected DataSetAttribute(string name, DataSetType set = DataSetType.Content) { _name = name; _set = set; }

		public DataSetType Set { get => DataSet; set => DataSet = value; }

		protected void InheritHelper(DataBaseMap map)
		{
			if (map.Name == null) map.Name = _name;
			if (_privateSetter != null) map.PrivateSetterAccess = _privateSetter;
		}

		protected static void InheritHelper(IDataOutputMap map, bool inherit) => map.InheritOutput = inherit;

		protected static void AppendDataSets(ref List<DataSetType> sets, DataSetType set) => (sets ??= new List<DataSetType>()).Add(set);

		protected static void AppendDataSets(ref List<string> sets, string set) { if (set != null) (sets ??= new List<string>()).Add(set); }

		protected static void AppendDataSets<T>(IDataOutputMap map, HashSet<T> target, T item) { if (target != null && item != null) target.Add(item); }

		protected static void AppendDataSets<T>(IDataOutputMap map, HashSet<T> target, List<T> items, T skip)
		{
			if (target != null && items != null) foreach (var item in items) if (!Equals(item, skip)) target.Add(item);
		}
	}

	public abstract partial class DataOutputAttribute
	{
		DataSetType _output;

		protected DataOutputAttribute(string name, DataSetType partOf = DataSetType.Content, DataSetType output = DataSetType.Inherit) : base(name, partOf) { _output = output; if (output != DataSetType.Inherit) OutputSets = output; }
		protected DataOutputAttribute(Type type, DataSetType partOf = DataSetType.Content, DataSetType output = DataSetType.Inherit) : this((string)null, partOf, output) { ItemType = type; }
		protected DataOutputAttribute(string name, Type type, DataSetType partOf = DataSetType.Content, DataSetType output = DataSetType.Inherit) : this(name, partOf, output) { ItemType = type; }

		public Type ItemType { get; }
		public DataSetType Output => _output;
	}

	public partial class DataPropertyAttribute
	{
		public DataPropertyAttribute(string name, DataSetType partOf, DataGetType get) : base(name, partOf) { DataGet = get; }

		public DataGetType DataGet { get; set; }
	}

	public abstract partial class DataBaseMap
	{
		public interface IValue { object Value { get; } }

		sealed class MemberValue : IValue { public object Value { get; set; } }

		public sealed class MemberNode
		{
			public string PropertyName { get; set; }
			public int? PropertyIndex { get; set; }
		}

		public bool IsRoot { get; set; }
		public MemberNode Node => new MemberNode { PropertyName = MemberInfo?.Name };
		public DataMutator Mutators { get; set; } = new DataMutator();
		public string TypeName => Name ?? MemberInfo?.Name;
		public Type Type => MemberInfo is PropertyInfo p ? p.PropertyType : (MemberInfo as FieldInfo)?.FieldType;
		public Func<object, object> Getter => graph => graph == null ? null : Accessor.GetValue(graph);
		public PropertyInfo Definition { get => MemberInfo as PropertyInfo; set => MemberInfo = value; }

		public IValue GetValue(object graph) => new MemberValue { Value = Getter(graph) };

		public void ValidateForSet()
		{
			if (MemberInfo != null && !Accessor.CanWrite && PrivateSetterAccess != true) throw new InvalidOperationException("Member " + MemberInfo.Name + " cannot be set.");
		}

		public void AppendDataSets(DataSetType set) => DataSet |= set;
		public void AppendDataSets(string set) { if (set != null) CustomSet.Add(set); }
	}

	public sealed class DataMutator
	{
		public bool? PrivateGetterAccess { get; set; }
		public MemberInfo Member { get; set; }
		public string Name { get; set; }
		public bool IgnoreCase { get; set; }
	}

	public partial class DataPropertyMap
	{
		internal DataPropertyMap(Type type, TypeInfo declaring) : base() { DeclaringType = declaring; }

		public TypeInfo DeclaringType { get; }
		public bool HasAttributes => MemberInfo != null && MemberInfo.IsDefined(typeof(DataSetAttribute), true);
		public bool IsIndexable => false;
		public DataEligibility Eligibility => MemberInfo == null ? DataEligibility.None : Accessor.CanRead && Accessor.CanWrite ? DataEligibility.ReadWrite : Accessor.CanRead ? DataEligibility.ReadOnly : DataEligibility.WriteOnly;
		public ICollection AssignValue(ICollection value) => value;

		public static DataMutator CreateMutator(Type type, MemberInfo member, string name, bool ignoreCase, bool? privateGetter, bool? privateSetter)
			=> new DataMutator { Member = member, Name = name, IgnoreCase = ignoreCase, PrivateGetterAccess = privateGetter };
	}

	public partial class DataListMap
	{
		internal DataListMap(Type type, TypeInfo declaring) : base(type, declaring) { }
	}

	public partial class DataAttributeMap
	{
		internal DataAttributeMap(Type type, TypeInfo declaring) : base(type, declaring) { }
		internal DataAttributeMap(DataValue value, string name, DataMutator mutator) : base() { Value = value; Name = name; Mutators = mutator; MemberInfo = mutator.Member; }
	}

	public class DataObjectMap : DataPropertyMap
	{
		internal DataObjectMap(Type type, TypeInfo declaring, bool isCollection = false) : base(type, declaring) { IsCollection = isCollection; }

		public bool IsCollection { get; }
	}

	public partial class DataTextMap
	{
		public static explicit operator DataTextMap(Attribute attribute)
		{
			var map = new DataTextMap();
			if (attribute is DataContractAttribute contract) { map.Name = contract.Name; map.Namespace = contract.Namespace; }
			else if (attribute is DataMemberAttribute member) { map.Name = member.Name; map.Order = member.Order; map.IsRequired = member.IsRequired; }
			return map;
		}
	}

	public partial class DataEnumerationRules
	{
		readonly TypeInfo _type;

		internal DataEnumerationRules(TypeInfo type) : this() { _type = type; }

		public void Analyze()
		{
			var collection = TypeofCache.GetCollection(_type.AsType());
			if (!collection.ImplementsAdd && !_type.AsType().GetMethods().Any(m => m.Name == "Add")) throw new InvalidOperationException(_type.FullName + " cannot be filled.");
			TypeMaps = new Dictionary<Type, DataEnumerationMap>();
		}
	}

	public partial class SerializationMap
	{
		internal Type Type => _type;
		internal bool IgnoresEnumerator => _ignoreEnum;
	}

	public partial class JsonSerializationOptions
	{
		public bool IsReplay { get; set; }
		public object CurrentItem { get; set; }
		public DataResultFilter ResultFilter { get; set; }
		public DataMemberMask MemberFilter { get; set; }
		public DataOutputCompression OutputCompression { get; set; }
		public bool DetailType { get; set; }

		public object Track(object item) => CurrentItem = item;
	}

	public static class MapFactory
	{
		public static ICollection BuildEmpty(Type type)
		{
			if (type.IsArray || type.IsInterface || type.IsAbstract) return (ICollection)Activator.CreateInstance(typeof(List<>).MakeGenericType(SerializationMaps.ItemType(type)));
			return (ICollection)Activator.CreateInstance(type, true);
		}
	}

	public sealed class Link
	{
		readonly object _graph;
		readonly string _name;
		readonly int? _index;

		public Link(object graph, string name, int? index) { _graph = graph; _name = name; _index = index; }

		public object Get()
		{
			if (_graph == null) return null;
			var member = (MemberInfo)_graph.GetType().GetProperty(_name) ?? _graph.GetType().GetField(_name);
			var value = member == null ? null : new DynamicProperty(member).GetValue(_graph);
			return _index != null && value is IList list ? list[_index.Value] : value;
		}
	}

	public sealed class UrlTag
	{
		readonly string _path;
		readonly List<string> _params = new List<string>();

		public UrlTag(string path) { _path = path; }

		public void AddParam(string value) => _params.Add(value);

		public override string ToString() => _params.Count == 0 ? _path : _path + ":" + string.Join(":", _params);
	}

	public static class SerializationMaps
	{
		internal static readonly Dictionary<Type, SerializationMap> _ext = new Dictionary<Type, SerializationMap>();
		static readonly Dictionary<Type, SerializationMap> _maps = new Dictionary<Type, SerializationMap>();
		static readonly Dictionary<Type, List<DataBaseMap>> _members = new Dictionary<Type, List<DataBaseMap>>();

		public static SerializationMap GetMap(Type type)
		{
			lock (_maps)
			{
				if (_maps.TryGetValue(type, out var map)) return map;
				var root = type.GetCustomAttribute<DataRootAttribute>(false);
				map = new SerializationMap(type) { Name = root?.Name ?? type.Name, Namespace = root?.Namespace ?? type.Namespace ?? "global" };
				if (root != null) { map.IgnoreEnumerator = root.IgnoreEnumerator; if (root.DefaultType != null) map.DefaultType = root.DefaultType; }
				return _maps[type] = map;
			}
		}

		public static List<DataBaseMap> GetMembers(Type type)
		{
			lock (_members)
			{
				if (_members.TryGetValue(type, out var found)) return found;
				var list = new List<DataBaseMap>();
				var info = type.GetTypeInfo();
				var members = type.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Where(p => p.GetIndexParameters().Length == 0).Cast<MemberInfo>()
					.Concat(type.GetFields(BindingFlags.Public | BindingFlags.Instance));
				foreach (var member in members.GroupBy(m => m.Name).Select(g => g.First()))
				{
					var attr = member.GetCustomAttributes<DataSetAttribute>(true).OrderBy(a => a is DataEnumerationAttribute ? 1 : 0).FirstOrDefault();
					if (attr == null || attr is DataEnumerationAttribute || member.IsDefined(typeof(IgnoreDataAttribute), true)) continue;
					DataBaseMap map = attr is DataAttributeAttribute ? new DataAttributeMap(null, info) : attr is DataTextAttribute ? new DataTextMap()
						: attr is DataListAttribute ? new DataListMap(null, info) : new DataPropertyMap(null, info);
					map.MemberInfo = member;
					attr.AppendDataSets(map);
					if (map.Name == null) map.Name = member.Name;
					list.Add(map);
				}
				return _members[type] = list;
			}
		}

		internal static Type ItemType(Type type)
		{
			if (type.IsArray) return type.GetElementType();
			var enumerable = type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IEnumerable<>) ? type
				: type.GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
			return enumerable?.GetGenericArguments()[0] ?? typeof(object);
		}

		internal static Type Concrete(Type type)
		{
			if (!type.IsInterface && !type.IsAbstract) return type;
			var root = type.GetCustomAttribute<DataRootAttribute>(false);
			if (root?.DefaultType != null) return root.DefaultType;
			if (type.IsGenericType && type.GetGenericArguments().Length == 2 && typeof(IEnumerable).IsAssignableFrom(type)) return typeof(Dictionary<,>).MakeGenericType(type.GetGenericArguments());
			if (typeof(IEnumerable).IsAssignableFrom(type)) return typeof(List<>).MakeGenericType(ItemType(type));
			throw new SerializationException("Cannot create an instance of " + type.FullName + ".");
		}
	}
}

namespace Enterprise.Reflection.Extensions
{
	using Enterprise.Serialization;

	public static class DataValueExtensions
	{
		public static void Embed(this DataValue value, TextWriter writer) => writer.Write(value.ToString());
	}
}
