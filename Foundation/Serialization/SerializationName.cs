using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml;
using Foundation.Reflection;
using Foundation.ServiceModel;

namespace Foundation.Serialization
{
    /// <summary>
    /// Provides data serialization naming definitions and encoding.
    /// </summary>
    public class SerializationName : ISerializationName
    {
        string _namespace;
        string _name;

        /// <summary>
        /// Initilizes a new instance of the <see cref="SerializationName">.
        /// </summary>
        ///
        /// <param name="name">Serialization name.</param>
        /// <param name="ns">Serialization namespace.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SerializationName(string name, string ns = null)
        {
            if (String.IsNullOrWhiteSpace(name))
                throw new ArgumentNullException("name");

            this._namespace = ns;
            this._name = name;
        }
        /// <summary>
        /// Returns or sets the serialization name.
        /// </summary>
        ///
        /// <returns>
        /// The serialization name.
        /// </returns>
        public string Name { [MethodImpl(MethodImplOptions.NoInlining)] get => this._name; [MethodImpl(MethodImplOptions.NoInlining)] set => this._name = value; }
        /// <summary>
        /// Returns or sets the serialization namespace.
        /// </summary>
        ///
        /// <returns>
        /// The serialization namespace or NULL.
        /// </returns>
        public string Namespace { [MethodImpl(MethodImplOptions.NoInlining)] get => this._namespace; [MethodImpl(MethodImplOptions.NoInlining)] set => this._namespace = value; }
    }

    /// <summary>
    /// Provides named serialization data type locating of existing types. This includes the ability to locate the model map
    /// by only specifying a name.
    /// </summary>
    public partial class SerializationTypeResolver : ISerializationTypeResolver
    {
        static ISerializationTypeResolver _default;
        HashSet<System.Reflection.Assembly> _assemblies;
        System.Threading.AutoResetEvent _gate;
        Dictionary<Type, ITypeMap> _mappings;
        LockRemovalManager _lockManager;
        object _syncRoot;
        static Type _optionalType;

        /// <summary>
        /// Returns or sets the default serialization resolver.
        /// </summary>
        ///
        /// <returns>
        /// Default serialization resolver.
        /// </returns>
        public static ISerializationTypeResolver Default { [MethodImpl(MethodImplOptions.NoInlining)] get => SerializationTypeResolver._default; [MethodImpl(MethodImplOptions.NoInlining)] set => SerializationTypeResolver._default = value; }
        /// <summary>
        /// Returns a value indicating if the mapping collection is locked and no longer accepting entries.
        /// </summary>
        ///
        /// <returns>
        /// True if the collection is locked, false if still open and entries can be added.
        /// </returns>
        public bool IsLocked { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// Returns or sets the wait timeout used to lock the resolver collection from accepting new entries. The default
        /// is one (1) minute. When a extended resolution does not occur within this time, the resolver will issue a
        /// lock on all future mapping added.
        /// </summary>
        ///
        /// <returns>
        /// The wait timeout timeline value.
        /// </returns>
        public TimeSpan WaitTimeout { [MethodImpl(MethodImplOptions.NoInlining)] get => this._lockManager.Timeout; [MethodImpl(MethodImplOptions.NoInlining)] set => this._lockManager.Timeout = value; }
        /// <summary>
        /// Returns the number of mappings in the resolver.
        /// </summary>
        ///
        /// <returns>
        /// Number of mappings.
        /// </returns>
        public int Count { [MethodImpl(MethodImplOptions.NoInlining)] get => this._mappings.Count; }

        /// <summary>
        /// Attempts to add the mapping entry to resolve a data model.
        /// </summary>
        ///
        /// <param name="include">type to map.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void AppendMapInternal(Type include)
        {
            if (include.IsAbstract)
                throw new InvalidOperationException("Can not map an abstract, unless it's to a known base type.");
            if (include.IsInterface)
                throw new InvalidOperationException("Can not map an interface, unless it's to a known base type.");

            var map = new TypeMap(include);
            map.Setup(this.Map, DataObjectAttribute.Default);

            this._gate.WaitOne();
            try
            {
                this._mappings[include] = map;
            }
            finally
            {
                this._gate.Set();
            }

            if (_optionalType != null)
            {
                var optional = OptionalTypes.GetType(include, _optionalType);
                if (optional != null)
                    SetupOptionalMapping(include, optional);
            }
            this._lockManager.Entry();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetupOptionalMapping(Type original, Type optional)
        {
            ITypeMap Mapped(Type type)
            {
                this._gate.WaitOne();
                try
                {
                    return this._mappings.TryGetValue(type, out var m) ? m : null;
                }
                finally
                {
                    this._gate.Set();
                }
            }

            var map = Mapped(original);
            var oMap = new TypeMap(optional);

            oMap.Setup(Mapped, map.Attribute);

            this._gate.WaitOne();
            try
            {
                var pNames = new HashSet<string>();
                var gNames = new HashSet<string>();
                for (var i = 0; i < map.Properties.Count; i++)
                {
                    pNames.Add(map.Properties[i].Name);
                    if (map.Properties[i].Group != null)
                        gNames.Add(map.Properties[i].Group);
                }

                var onlyProps = new List<string>();
                for (var i = 0; i < oMap.Properties.Count; i++)
                {
                    if ((gNames.Contains(oMap.Properties[i].Name) || pNames.Contains(oMap.Properties[i].Name)) == false)
                        onlyProps.Add(oMap.Properties[i].Name);
                }

                for (var i = 0; i < onlyProps.Count; i++)
                {
                    var p = oMap.Properties[onlyProps[i]];
                    oMap.Properties.Remove(p);
                }

                this._mappings[optional] = oMap;
            }
            finally
            {
                this._gate.Set();
            }

            this._lockManager.Entry();
        }
    }

    /// <summary>
    /// Provides a type map collection used by the serialization resolver.
    /// </summary>
    public class TypeMapCollection : List<ITypeMap>, ITypeMapCollection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TypeMapCollection">.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TypeMapCollection()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TypeMapCollection">.
        /// </summary>
        ///
        /// <param name="capacity">Inital capacity.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TypeMapCollection(int capacity) : base(capacity)
        {
        }
        /// <summary>
        /// Initialzies a new instance of the <see cref="TypeMapCollection">.
        /// </summary>
        ///
        /// <param name="collection">Type map collection.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TypeMapCollection(IEnumerable<ITypeMap> collection) : base(collection)
        {
        }
    }

    /// <summary>
    /// Provides a implementation of data mapping.
    /// </summary>
    public partial class TypeMap : ITypeMap
    {
        Type _type;
        string _name;
        string _namespace;
        Foundation.Reflection.DynamicType _typeManagement;
        Foundation.Reflection.NewObjectDelegate _defaultConstructor;
        PropertyMapCollection _properties;
        DependencyMapCollection _dependencies;
        ITypeMap _baseType;
        TypeMapCollection _interfaces;
        IDerivedTypeCollection _implementedBy;
        string _itemsField;
        string _typeField;
        ITypeMap _defaultType;
        ITypeMap _defaultCollection;
        ITypeMap _defaultDictionary;
        ITypeMap _collectionValue;
        IPropertyMap _valueProperty;
        IPropertyMap _collectionProperty;
        IPropertyMap _dictionaryProperty;
        DataAccessMode _access;
        DataPrimitiveType _primitiveType;
        EmitValue _emitNull;
        EmitValue _emitDefaultValue;
        StringComparer _comparison;
        int _maximumDepth;
        long _maximumSize;

        static readonly System.Reflection.BindingFlags _memberBindings;
        static readonly Type _anomalyBaseType;

        /// <summary>
        /// Initializes a new instance of the <see cref="TypeMap">.
        /// </summary>
        ///
        /// <param name="forType">For type with the map.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TypeMap(Type forType)
        {
            if (forType == null)
                throw new ArgumentNullException("forType");
            this.Type = forType;
            this._properties = new PropertyMapCollection(StringComparer.Ordinal); this._dependencies = new DependencyMapCollection(); this._interfaces = new TypeMapCollection();
        }
        /// <summary>
        /// Returns the native type defined in the map.
        /// </summary>
        ///
        /// <returns>
        /// Native type defined in the map.
        /// </returns>
        public Type Type { [MethodImpl(MethodImplOptions.NoInlining)] get => this._type; [MethodImpl(MethodImplOptions.NoInlining)] private set => this._type = value; }
        /// <summary>
        /// Returns a value indicating if the map is considered optional.
        /// </summary>
        ///
        /// <returns>
        /// True if the map is optional and can be missing, false if required.
        /// </returns>
        public bool IsOptional { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// Returns or sets the serialization map name.
        /// </summary>
        ///
        /// <returns>
        /// Serialization map name.
        /// </returns>
        public string Name { [MethodImpl(MethodImplOptions.NoInlining)] get => this._name; [MethodImpl(MethodImplOptions.NoInlining)] protected internal set => this._name = value; }
        /// <summary>
        /// Returns or sets the serialization namespace.
        /// </summary>
        ///
        /// <returns>
        /// The serialization namespace.
        /// </returns>
        public string Namespace { [MethodImpl(MethodImplOptions.NoInlining)] get => this._namespace; [MethodImpl(MethodImplOptions.NoInlining)] protected internal set => this._namespace = value; }
        /// <summary>
        /// Returns  or sets the dynamic type.
        /// </summary>
        ///
        /// <value>
        /// Dynamic type.
        /// </value>
        public Foundation.Reflection.DynamicType TypeManagement { [MethodImpl(MethodImplOptions.NoInlining)] get => this._typeManagement; [MethodImpl(MethodImplOptions.NoInlining)] protected internal set => this._typeManagement = value; }
        /// <summary>
        /// Returns the default constructor for the data.
        /// </summary>
        ///
        /// <returns>
        /// The default constructo.
        /// </returns>
        public Foundation.Reflection.NewObjectDelegate DefaultConstructor { [MethodImpl(MethodImplOptions.NoInlining)] get => this._defaultConstructor; [MethodImpl(MethodImplOptions.NoInlining)] protected internal set => this._defaultConstructor = value; }
        /// <summary>
        /// Returns the property maps defined in the data model.
        /// </summary>
        ///
        /// <returns>
        /// Collection of properties mapped and defined in the data model.
        /// </returns>
        public IPropertyMapCollection Properties { [MethodImpl(MethodImplOptions.NoInlining)] get => this._properties; }
        /// <summary>
        /// Returns the data dependencies that are mapped in the data model.
        /// </summary>
        ///
        /// <returns>
        /// Collection of maps that are data dependencies.
        /// </returns>
        public IDependencyMapCollection Dependencies { [MethodImpl(MethodImplOptions.NoInlining)] get => this._dependencies; }
        /// <summary>
        /// Returns the base type map defined in the type hirarchy.
        /// </summary>
        ///
        /// <returns>
        /// The type map of the base type.
        /// </returns>
        public ITypeMap BaseType { [MethodImpl(MethodImplOptions.NoInlining)] get => this._baseType; [MethodImpl(MethodImplOptions.NoInlining)] protected internal set => this._baseType = value; }
        /// <summary>
        /// Returns a collection of type maps that define data contracts that are considered to be interfaces in the hirarchy.
        /// </summary>
        ///
        /// <returns>
        /// A list of interface maps defined in the data contract.
        /// </returns>
        public ITypeMapCollection Interfaces { [MethodImpl(MethodImplOptions.NoInlining)] get => this._interfaces; }
        /// <summary>
        /// Returns a collection of type maps that dynamically identify interfaces.
        /// </summary>
        ///
        /// <returns>
        /// A collection of type maps that dynamically identify interfaces.
        /// </returns>
        public IDerivedTypeCollection ImplementedBy { [MethodImpl(MethodImplOptions.NoInlining)] get => this._implementedBy; [MethodImpl(MethodImplOptions.NoInlining)] private set => this._implementedBy = value; }
        /// <summary>
        /// Returns or sets the property name that provides the field for collection items.
        /// </summary>
        ///
        /// <returns>
        /// The property name that defines the field for collection objects.
        /// </returns>
        public string ItemsField { [MethodImpl(MethodImplOptions.NoInlining)] get => this._itemsField; [MethodImpl(MethodImplOptions.NoInlining)] protected internal set => this._itemsField = value; }
        /// <summary>
        /// Returns or sets the property name that defines the data type in a dynamic type.
        /// </summary>
        ///
        /// <returns>
        /// The property name that defines the dynamic type field in the data.
        /// </returns>
        public string TypeField { [MethodImpl(MethodImplOptions.NoInlining)] get => this._typeField; [MethodImpl(MethodImplOptions.NoInlining)] protected internal set => this._typeField = value; }
        /// <summary>
        /// Returns the data type that is the default type if not specified on any type.
        /// </summary>
        ///
        /// <returns>
        /// The default type used.
        /// </returns>
        public ITypeMap DefaultType { [MethodImpl(MethodImplOptions.NoInlining)] get => this._defaultType; [MethodImpl(MethodImplOptions.NoInlining)] protected internal set => this._defaultType = value; }
        /// <summary>
        /// Returns the default collection type if not specified on the mapped object.
        /// </summary>
        ///
        /// <returns>
        /// The type map of the default collection object.
        /// </returns>
        public ITypeMap DefaultCollection { [MethodImpl(MethodImplOptions.NoInlining)] get => this._defaultCollection; [MethodImpl(MethodImplOptions.NoInlining)] protected internal set => this._defaultCollection = value; }
        /// <summary>
        /// Returns the default dictionary type if not specified on the mapped object.
        /// </summary>
        ///
        /// <returns>
        /// The type map of the default dictionary object.
        /// </returns>
        public ITypeMap DefaultDictionary { [MethodImpl(MethodImplOptions.NoInlining)] get => this._defaultDictionary; [MethodImpl(MethodImplOptions.NoInlining)] protected internal set => this._defaultDictionary = value; }
        /// <summary>
        /// Returns what ever type of object is the value returned if this is a collection.
        /// </summary>
        ///
        /// <returns>
        /// The map type of the value of a collection.
        /// </returns>
        public ITypeMap CollectionValue { [MethodImpl(MethodImplOptions.NoInlining)] get => this._collectionValue; [MethodImpl(MethodImplOptions.NoInlining)] protected internal set => this._collectionValue = value; }
        /// <summary>
        /// Returns the value mapped property if this type map is mapped to a value with other properties.
        /// </summary>
        ///
        /// <returns>
        /// The value mapped property or NULL.
        /// </returns>
        public IPropertyMap ValueProperty { [MethodImpl(MethodImplOptions.NoInlining)] get => this._valueProperty; [MethodImpl(MethodImplOptions.NoInlining)] protected internal set => this._valueProperty = value; }
        /// <summary>
        /// Returns the collection mapped property if this type map is considered a collection holdern and has a extended property to host the collection itself.
        /// </summary>
        ///
        /// <returns>
        /// The collection mapped property or NULL.
        /// </returns>
        public IPropertyMap CollectionProperty { [MethodImpl(MethodImplOptions.NoInlining)] get => this._collectionProperty; [MethodImpl(MethodImplOptions.NoInlining)] protected internal set => this._collectionProperty = value; }
        /// <summary>
        /// Returns the dictionary mapped property if this type map is considered a dictionary holder and has a extended property to host the dictionary set itself.
        /// </summary>
        ///
        /// <returns>
        /// The dictionary mapped property or NULL.
        /// </returns>
        public IPropertyMap DictionaryProperty { [MethodImpl(MethodImplOptions.NoInlining)] get => this._dictionaryProperty; [MethodImpl(MethodImplOptions.NoInlining)] protected internal set => this._dictionaryProperty = value; }
        /// <summary>
        /// Returns the type of access enforced on the data model.
        /// </summary>
        ///
        /// <returns>
        /// Data access model enforced.
        /// </returns>
        public DataAccessMode Access { [MethodImpl(MethodImplOptions.NoInlining)] get => this._access; [MethodImpl(MethodImplOptions.NoInlining)] protected internal set => this._access = value; }
        /// <summary>
        /// Returns the primitive type that is best equilvant to this type map. This is to provide better data support.
        /// </summary>
        ///
        /// <returns>
        /// Primitive data type.
        /// </returns>
        public DataPrimitiveType PrimitiveType { [MethodImpl(MethodImplOptions.NoInlining)] get => this._primitiveType; [MethodImpl(MethodImplOptions.NoInlining)] set => this._primitiveType = value; }
        /// <summary>
        /// Returns or sets a value indicating whether to return NULL values in a data model.
        /// </summary>
        ///
        /// <returns>
        /// True if return NULL values, false if values should be excluded if NULL.
        /// </returns>
        public EmitValue EmitNull { [MethodImpl(MethodImplOptions.NoInlining)] get => this._emitNull; [MethodImpl(MethodImplOptions.NoInlining)] set => this._emitNull = value; }
        /// <summary>
        /// Returns or sets a value indcating whether to emit default values in the data model.
        /// </summary>
        ///
        /// <returns>
        /// True if to emit default values, false if not.
        /// </returns>
        public EmitValue EmitDefaultValue { [MethodImpl(MethodImplOptions.NoInlining)] get => this._emitDefaultValue; [MethodImpl(MethodImplOptions.NoInlining)] set => this._emitDefaultValue = value; }
        /// <summary>
        /// Returns or sets a value indicating the string comparison to be used when processing the data model.
        /// </summary>
        ///
        /// <returns>
        /// The string comparison used in processing the data model.
        /// </returns>
        public StringComparer Comparison { [MethodImpl(MethodImplOptions.NoInlining)] get => this._comparison; [MethodImpl(MethodImplOptions.NoInlining)] set => this._comparison = value; }
        /// <summary>
        /// Returns the maximum depth allowed when processing child data objects.
        /// </summary>
        ///
        /// <returns>
        /// Maximum depth the data model can process.
        /// </returns>
        public int MaximumDepth { [MethodImpl(MethodImplOptions.NoInlining)] get => this._maximumDepth; [MethodImpl(MethodImplOptions.NoInlining)] protected internal set => this._maximumDepth = value; }
        /// <summary>
        /// Returns the maximum size allowed when processing the data model.
        /// </summary>
        ///
        /// <returns>
        /// Maximum character (size) count allowed when processing the data model.
        /// </returns>
        public long MaximumSize { [MethodImpl(MethodImplOptions.NoInlining)] get => this._maximumSize; [MethodImpl(MethodImplOptions.NoInlining)] protected internal set => this._maximumSize = value; }

        /// <summary>
        /// Setups the TypeMap.
        /// </summary>
        ///
        /// <param name="mapType">Map type resolver.</param>
        /// <param name="attribute">Data object attribute.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Setup(Func<Type, ITypeMap> mapType, DataObjectAttribute attribute)
        {
            if (mapType != null)
            {
                if (attribute == null)
                    attribute = DataObjectAttribute.Default;

                SetupRoot(mapType, attribute);
                AppendToBaseTypes(mapType);
                SetupProperties(mapType);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetupRoot(Func<Type, ITypeMap> mapType, DataObjectAttribute attribute)
        {
            var rootType = this.Type;
            var atts = (from a in rootType.GetCustomAttributes(true) let x = a as IDataObjectAttribute where x != null select x).ToArray();
            var nAtt = (from a in atts where a.Mode != DataAccessMode.Default select a).LastOrDefault()
                ?? DataObjectAttribute.Default;
            var sAtt = (from a in atts let x = a as IDataSerializedObjectAttribute where x != null select x).LastOrDefault();
            var iAtt = (from a in atts let x = a as IDataInterfaceAttribute where x != null select x).LastOrDefault();
            var dAtt = (from a in atts let x = a as IDataDependencyAttribute where x != null select x).ToList();

            if (dAtt.Count > 0)
            {
                ImportDependencyMaps(this.Dependencies, rootType, dAtt);
            }
            if (iAtt != null)
            {
                this.DefaultType = mapType(iAtt.DefaultType);
                this.DefaultCollection = mapType(iAtt.DefaultCollection);
                this.DefaultDictionary = mapType(iAtt.DefaultDictionary);
                this.ImplementedBy = iAtt.ImplementedBy;
                if (this.DefaultType == null)
                    this.DefaultType = mapType(Anomaly.GetAnomaly(rootType));
                if (this.DefaultCollection?.CollectionProperty != null)
                    this.CollectionValue = DefaultCollection.CollectionProperty.Type;
                else
                    this.CollectionValue = mapType(typeof(object));
            }
            if (sAtt != null)
            {
                this.Name = sAtt.Name;
                this.Namespace = sAtt.Namespace;
                this.ItemsField = sAtt.Items;
                this.TypeField = sAtt.Type;
            }
            if (this.Name == null)
            {
                this.Name = XmlConvert.EncodeName(rootType.Name); if (this.Name.Length > Int16.MaxValue)
                    throw new System.InvalidOperationException("Not allowed to use a name that is larger than " + Int16.MaxValue);
            }

            this.TypeManagement = rootType.GetDynamicType();
            this.DefaultConstructor = this.TypeManagement.CreateObjectHandler();
            this.Access = this.Type.IsValueType == false ? nAtt.Mode : DataAccessMode.Value;
            this.PrimitiveType = attribute.PrimitiveType;
            this.EmitNull = attribute.EmitNull;
            this.EmitDefaultValue = attribute.EmitDefaultValue;
            this.MaximumDepth = attribute.MaximumDepth;
            this.MaximumSize = attribute.MaximumSize;
            this.Comparison = StringComparer.Ordinal;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void AppendToBaseTypes(Func<Type, ITypeMap> mapType)
        {
            var baseType = this.Type.BaseType;
            if (baseType != null)
                this.BaseType = mapType(baseType);
            if (this.BaseType != null)
                ImportFromBaseType();

            if (this.Type.IsInterface)
                ImportFromInterface(this);

            this._interfaces.AddRange(
                from i in this.Type.GetInterfaces()
                let m = mapType(i)
                where m != null
                select m);

            this._interfaces.ForEach(l => ImportFromInterface(l));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ImportFromBaseType()
        {
            ImportFrom(this.Dependencies, this.BaseType.Dependencies);

            if (String.IsNullOrEmpty(this.BaseType.ItemsField) == false)
                this.ItemsField = this.BaseType.ItemsField;
            if (String.IsNullOrEmpty(this.BaseType.TypeField) == false)
                this.TypeField = this.BaseType.TypeField;
            if (this.BaseType.DefaultType != null)
                this.DefaultType = this.BaseType.DefaultType;
            if (this.BaseType.DefaultCollection != null)
                this.DefaultCollection = this.BaseType.DefaultCollection;
            if (this.BaseType.DefaultDictionary != null)
                this.DefaultDictionary = this.BaseType.DefaultDictionary;
            if (this.BaseType.CollectionValue != null)
                this.CollectionValue = this.BaseType.CollectionValue;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ImportFromInterface(ITypeMap implements)
        {
            ImportFrom(this.Dependencies, implements.Dependencies);

            if (String.IsNullOrEmpty(implements.ItemsField) == false)
                this.ItemsField = implements.ItemsField;
            if (String.IsNullOrEmpty(implements.TypeField) == false)
                this.TypeField = implements.TypeField;
            if (implements.DefaultType != null)
                this.DefaultType = implements.DefaultType;
            if (implements.DefaultCollection != null)
                this.DefaultCollection = implements.DefaultCollection;
            if (implements.DefaultDictionary != null)
                this.DefaultDictionary = implements.DefaultDictionary;
            if (implements.CollectionValue != null)
                this.CollectionValue = implements.CollectionValue;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetupProperties(Func<Type, ITypeMap> mapType)
        {
            var rType = this.Type;
            var indexed = new HashSet<string>();

            ImportBaseTypeMembers(rType, indexed, mapType);

            var declaredProperties = (from p in Foundation.Reflection.ReflectionExtensions.GetPropertiesCallPath(rType.GetTypeInfo())
                            where rType == p.DeclaringType
                            select p);
            var mMethods = (from m in Foundation.Reflection.ReflectionExtensions.GetMethodsCallPath(rType.GetTypeInfo())
                            where m.IsSpecialName && rType == m.DeclaringType
                            select m);

            foreach (var prop in declaredProperties)
            {
                ReviewTypeMember(prop, indexed, mapType);
            }
            foreach (var method in mMethods)
            {
                ReviewTypeMember(method, indexed, mapType);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ImportBaseTypeMembers(Type type, HashSet<string> indexed, Func<Type, ITypeMap> mapType)
        {
            var mb = type.GetTypeInfo();
            var cAtts = from a in mb.GetCustomAttributes(true).OfType<IDataPropertyAttribute>() select a;

            foreach (var att in cAtts)
            {
                this._properties.Add(new PropertyMap(null, att, mapType));
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ReviewTypeMember(System.Reflection.MemberInfo member, HashSet<string> indexed, Func<Type, ITypeMap> mapType)
        {
            var rType = member.DeclaringType;
            var cAtts = dataAttributes();

            foreach (var att in cAtts)
            {
                if (att is IDataPropertyAttribute dAtt)
                {
                    var pName = member.Name;
                    if (indexed.Add(pName))
                    {

                        var pMap = new PropertyMap(member, dAtt, mapType);
                        this._properties.Add(pMap);
                    }
                }
                else if (att is IDataDependencyAttribute dependencyAttribute)
                {
                    AppendDependencyMap(this._dependencies, member, dependencyAttribute);
                }
            }
            IEnumerable<Attribute> dataAttributes()
            {

                if (member.DeclaringType == typeof(object))
                    yield break;

                if (member.DeclaringType == typeof(Anomaly))
                    yield break;

                var eAtts = member.GetCustomAttributes(true).OfType<Attribute>().Where(l => l is IDataPropertyAttribute || l is IDataDependencyAttribute);
                foreach (var eAtt in eAtts)
                    yield return eAtt;

                if (member.DeclaringType == _anomalyBaseType)
                    yield break;

                var eProperty = member as System.Reflection.PropertyInfo;
                if (eProperty == null) { }
                else
                {
                    var member1 = rType.GetTypeInfo().GetMember(eProperty.Name, System.Reflection.MemberTypes.Property, _memberBindings).FirstOrDefault();
                    if (member1 != null)
                    {
                        var eAtts1 = member1.GetCustomAttributes(true).OfType<Attribute>().Where(l => l is IDataPropertyAttribute || l is IDataDependencyAttribute);
                        foreach (var eAtt in eAtts1)
                            yield return eAtt;
                        if (rType.GetTypeInfo().BaseType != null)
                        {
                            var eAtts2 = rType.GetTypeInfo().BaseType.GetTypeInfo().GetMember(eProperty.Name, System.Reflection.MemberTypes.Property, _memberBindings).FirstOrDefault()?.GetCustomAttributes(true).OfType<Attribute>().Where(l => l is IDataPropertyAttribute || l is IDataDependencyAttribute);
                            if (eAtts2 != null)
                                foreach (var eAtt in eAtts2)
                                    yield return eAtt;
                        }
                    }
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AppendDependencyMap(DependencyMapCollection list, System.Reflection.MemberInfo member, IDataDependencyAttribute dependency)
        {
            var dType = dependency.DependencyType(Foundation.Serialization.DefaultSerializationConstructors.Resolver.Map);
            var map = new DependencyMap(member, dType, member.Name);

            list.Add(map);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ApplyTo(PropertyMap map, IDataPropertyAttribute prop)
        {
            if (String.IsNullOrEmpty(prop.Name) == false)
                map.Name = prop.Name;
            if (prop.AccessModeSpecifed)
            {
                map.Access = prop.Mode;
            }
            if (prop.IsNullableSpecified)
            {
                map.IsNullable = prop.IsNullable;
            }
            if (prop.RequiredSpecified)
                map.Required = prop.Required;

            map.EmitDefaultValue = prop.EmitDefaultValue;
            map.EmitNull = prop.EmitNull;

            map.PrimitiveType = prop.PrimitiveType;
        }
    }
}
