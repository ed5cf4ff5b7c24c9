using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

using Enterprise.Reflection;
using Enterprise.Reflection.Casting;

namespace Enterprise.Serialization
{
	/// <summary>
	/// Primary instruction set for serialization.
	/// </summary>
	/// <remarks>Primary instruction set for serialization.</remarks>
	/// <seealso cref="System.Object" />
	public partial class SerializationMap
	{
		private List<SerializationMap> _implementedTypes;
		private List<Type> _derivedTypes;
		private Type _type;
		private TypeInfo _detail;
		private string _name;
		private string _ns;
		private List<DataAttributeMap> _attributes;
		private List<DataListMap> _list;
		private List<DataPropertyMap> _properties;
		private DataTextMap _text;
		private DataEnumerationRules _enumeration;
		private SerializationKeyMap _keys;
		private DynamicCollection _collection;
		private string _type1;
		private string _items;
		private Type _default;
		private Type _defaultCollection;
		private bool _ignoreEnum;
		private bool? _getter;
		private bool? _setter;
		private DeserializationParser _parser;
		private IDataKeyReference _defaultAttr;
		private Dictionary<string,SerializationMap> _impl;

		private static Type[] _primatives = new[] { typeof( Boolean ), typeof( Byte ), typeof( SByte ),
													typeof( Int16 ), typeof( Int32 ), typeof( Int64 ),
													typeof( UInt16 ), typeof( UInt32 ), typeof( UInt64 ),
													typeof( String ), typeof( Single ), typeof( Double ), typeof( Decimal ),
													typeof( DateTime ), typeof( Char ), typeof( void ) };

		private static readonly Dictionary<Type, SerializationMap> _maps = new Dictionary<Type, SerializationMap>(){};
		private static HashSet<Assembly> _loaded = new HashSet<Assembly>();

		private static Type _ignoreAttr = typeof(SerializationIgnoreAttribute);
		private static Type _keyAttr = typeof(SerializationKeyAttribute);
		private static Type _dataMemberAttr = typeof(DataMemberAttribute);
		private static Type _textAttr = typeof(DataContractAttribute);

		[MethodImpl( MethodImplOptions.NoInlining )]
		/// <summary>
		/// Initializes a new instance of the <see cref="SerializationMap"/> class.
		/// </summary>
		/// <param name="type">The type.</param>
		internal SerializationMap( Type type )
		{
			TypeBase = type;
		}

		//==========================================================================================
		// Object Properties
		//------------------------------------------------------------------------------------------
		/// <summary>
		/// Gets the type base.
		/// </summary>
		/// <value>The type base.</value>
		private Type TypeBase
		{ get { return _type; }
			[MethodImpl( MethodImplOptions.NoInlining )]
			set
			{ 
				_type = value;
				TypeDetail = _type.GetTypeInfo();
			}
		}

		/// <summary>
		/// Gets the type detail.
		/// </summary>
		/// <value>The type detail.</value>
		private TypeInfo TypeDetail
		{ get { return _detail; }
			[MethodImpl( MethodImplOptions.NoInlining )]
			set
			{
				_detail = value;
			}
		}
		/// <summary>
		/// Sets the name.
		/// </summary>
		/// <value>The name.</value>
		public string Name
		{
			internal get { return _name; }
			[MethodImpl( MethodImplOptions.NoInlining )]
			set { _name = value; }
		}
		/// <summary>
		/// Sets the namespace.
		/// </summary>
		/// <value>The namespace.</value>
		public string Namespace
		{
			internal get { return _ns; }
			[MethodImpl( MethodImplOptions.NoInlining )]
			set { _ns = value; }
		}
		/// <summary>
		/// Gets the attributes.
		/// </summary>
		/// <value>The attributes.</value>
		private List<DataAttributeMap> Attributes
		{ get { return _attributes; }
			[MethodImpl( MethodImplOptions.NoInlining )]
			set { _attributes = value; }
		}

		/// <summary>
		/// Gets the list.
		/// </summary>
		/// <value>The list.</value>
		private List<DataListMap> Lists
		{ get { return _list; }
			[MethodImpl( MethodImplOptions.NoInlining )]
			set { _list = value; }
		}

		/// <summary>
		/// Gets the properties.
		/// </summary>
		/// <value>The properties.</value>
		private List<DataPropertyMap> Properties
		{ get { return _properties; }
			[MethodImpl( MethodImplOptions.NoInlining )]
			set { _properties = value; }
		}

		/// <summary>
		/// Sets the text.
		/// </summary>
		/// <value>The text.</value>
		public DataTextMap Text
		{ get { return _text; }
			[MethodImpl( MethodImplOptions.NoInlining )]
			set { _text = value; }
		}

		/// <summary>
		/// Sets the enumeration.
		/// </summary>
		/// <value>The enumeration.</value>
		public DataEnumerationRules Enumeration
		{ get { return _enumeration; }
			[MethodImpl( MethodImplOptions.NoInlining )]
			set { _enumeration = value; }
		}

		/// <summary>
		/// Sets the keys.
		/// </summary>
		/// <value>The keys.</value>
		private SerializationKeyMap Keys
		{ get { return _keys; }
			[MethodImpl( MethodImplOptions.NoInlining )]
			set { _keys = value; }
		}

		/// <summary>
		/// Sets the collection.
		/// </summary>
		/// <remarks>Collection creates a function for "newing" into place an ICollection / ListCollection derived type.</remarks> 
		/// <value>The collection.</value>
		public DynamicCollection Collection
		{ get { return _collection; }
			[MethodImpl( MethodImplOptions.NoInlining )]
			set { _collection = value; }
		}

		/// <summary>
		/// Sets the type field.
		/// </summary>
		/// <value>The type field.</value>
		public string TypeField
		{ get { return _type1; }
			[MethodImpl( MethodImplOptions.NoInlining )]
			set { _type1 = value; }
		}

		/// <summary>
		/// Sets the items field.
		/// </summary>
		/// <value>The items field.</value>
		public string ItemsField
		{ get { return _items; }
			[MethodImpl( MethodImplOptions.NoInlining )]
			set { _items = value; }
		}

		/// <summary>
		/// Sets the default.
		/// </summary>
		/// <value>The default.</value>
		public Type DefaultType
		{ get { return _default; }
			[MethodImpl( MethodImplOptions.NoInlining )]
			set { _default = value; }
		}

		/// <summary>
		/// Sets the default collection.
		/// </summary>
		/// <value>The default collection.</value>
		public Type DefaultCollection
		{ get { return _defaultCollection; }
			[MethodImpl( MethodImplOptions.NoInlining )]
			set { _defaultCollection = value; }
		}

		/// <summary>
		/// Sets the ignore enumerator.
		/// </summary>
		/// <value>The ignore enumerator.</value>
		public bool IgnoreEnumerator
		{ get { return _ignoreEnum; }
			[MethodImpl( MethodImplOptions.NoInlining )]
			set { _ignoreEnum = value; }
		}
		/// <summary>
		/// Sets the private getter access.
		/// </summary>
		/// <value>The private getter access.</value>
		public bool? PrivateGetterAccess
		{
			internal get { return _getter; }
			[MethodImpl( MethodImplOptions.NoInlining )]
			set { _getter = value; }
		}

		/// <summary>
		/// Sets the private setter access.
		/// </summary>
		/// <value>The private setter access.</value>
		public bool? PrivateSetterAccess
		{ get { return _setter; }
			[MethodImpl( MethodImplOptions.NoInlining )]
			set { _setter = value; }
		}

		/// <summary>
		/// Sets the deserialize.
		/// </summary>
		/// <value>The deserialize.</value>
		public DeserializationParser Deserialize
		{ get { return _parser; }
			[MethodImpl( MethodImplOptions.NoInlining )]
			set { _parser = value; }
		}

		/// <summary>
		/// Sets the default attribute value.
		/// </summary>
		/// <value>The default attribute value.</value>
		public IDataKeyReference DefaultAttributeValue
		{ get { return _defaultAttr; }
			[MethodImpl( MethodImplOptions.NoInlining )]
			set { _defaultAttr = value; }
		}

		/// <summary>
		/// Gets the derived type map.
		/// </summary>
		/// <value>The derived type map.</value>
		public Dictionary<string,SerializationMap> DerivedTypeMap
		{
			get
			{
				return _impl;
			}
			[MethodImpl( MethodImplOptions.NoInlining )]
			private set
			{
				_impl = value;
			}
		}

		//==========================================================================================
		// Object methods
		//------------------------------------------------------------------------------------------
		[MethodImpl( MethodImplOptions.NoInlining )]
		private static void GenerateMappings(Assembly assembly)
		{
			foreach( Type baseType in assembly.ExportedTypes )
			{
				SerializationMap map = new SerializationMap( baseType );
				map.BuildNodeCollection( false );
				_maps[baseType] = map;
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		internal void BuildNodeCollection( bool serializeAllPublic )
		{
			GetRootAttributes();

			foreach( MemberInfo member in _detail.DeclaredMembers )
			{
				ReviewDataMember( member, serializeAllPublic );
			}

			BuildEnumerationRules();
		}

		//--------------------------------------------------------
		// Primary function builders
		//--------------------------------------------------------
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void ImportBaseTypeMembers(Type type)
		{
			if( type.GetTypeInfo().BaseType != null && type.GetTypeInfo().BaseType != typeof( Object ) )
			{
				SerializationMap baseType = _maps[type.GetTypeInfo().BaseType];

				switch( baseType._type.Name.ToLower() )
				{
					case "object":
					case "valuetype":
					case "enum":

						break;

					default:
						AppendDerivedType( baseType );
						break;
				}
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void AppendToBaseTypes()
		{
			AppendDerivedType( this );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void AppendDerivedType( SerializationMap map, bool recursive = false )
		{
			if( map._implementedTypes == null )
			{
				map._implementedTypes = new List<SerializationMap>();
				map.DerivedTypeMap = new Dictionary<string, SerializationMap>();
			}

			_implementedTypes = map._implementedTypes;

			map._implementedTypes.Add( this );
			map.DerivedTypeMap.Add( Name, this );

			if( map != this && recursive == true )
			{
				if( map._detail.BaseType != null && map._detail.BaseType != typeof( Object ) )
				{
					AppendDerivedType( _maps[map._detail.BaseType], recursive );
				}
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void GetRootAttributes()
		{
			_keys = new SerializationKeyMap();

			// Default reader format for documents
			Attributes = new List<DataAttributeMap>();
			Properties = new List<DataPropertyMap>();

			// Identify custom name of root node
			var attr = _detail.GetCustomAttribute( _textAttr, false );
			if( attr != null )
			{
				Text = (DataTextMap)attr;

				// Override global name for root node text
				Name = _text.TypeName;
			}
			else
			{
				Name = _type.Name;
			}
			Namespace = _type.Namespace;

			//----------------------------------------------
			// Fact check
			//----------------------------------------------
			if( Namespace == null )
			{
				Namespace = "global";
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void BuildEnumerationRules()
		{
			IgnoreEnumerator = true;

			if( !_detail.IsAbstract )
			{
				Type enumerator = Optional.Locate( _detail.ImplementedInterfaces, (i) => i == typeof( IEnumerable ) );

				if( enumerator != null && !_detail.IsArray)
				{
					// Preparing collector logic for IEnumerable mapped collections
					try
					{
						Enumeration = new DataEnumerationRules( _detail );
						_enumeration.Analyze();

						IgnoreEnumerator = false;
					}
					catch( Exception e )
					{
						Enumeration = null;
						IgnoreEnumerator = true;
					}
				}
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void ReviewDataMember( MemberInfo member, bool serializeAllPublic )
		{
			DataMemberAttribute memberAttr = (DataMemberAttribute)member.GetCustomAttribute( _dataMemberAttr, false );
			SerializationKeyAttribute keyAttr = (SerializationKeyAttribute)member.GetCustomAttribute( _keyAttr, false );
			SerializationIgnoreAttribute ignoreAttr = (SerializationIgnoreAttribute)member.GetCustomAttribute( _ignoreAttr, false );

			bool include = true;

			//--------------------------------------------------------------------------------
			// Black-list and white list configurations / Public all-or-nothing configurations
			//------------------------------------------------------------------------------------------
			if( ( ignoreAttr != null && serializeAllPublic != false ) || ( serializeAllPublic == false && memberAttr == null ) )
			{
				include = false;
			}

			//--------------------------------------------------------
			// Import only fully specified mappings
			//--------------------------------------------------------
			if ( keyAttr!=null )
			{
				Type keyType = ((DataKeyMap)keyAttr).TargetType;
				switch(((DataKeyMap)keyAttr).Scope)
				{
					case DataKeyScope.Local:
						// Local key 
						_keys.Local = (DataKeyMap)keyAttr;
	
						break;

					case DataKeyScope.Global:
						// Global key 
						_keys.Global = (DataKeyMap)keyAttr;

						break;

					case DataKeyScope.Custom:
						// Custom named key 
						_keys.Named.Add( ( (DataKeyMap)keyAttr ).Name == null ? keyType.Name : String.IsNullOrEmpty(((DataKeyMap)keyAttr).Name) ? keyType.Name : ((DataKeyMap)keyAttr).Name, (DataKeyMap)keyAttr );

						break;

					case DataKeyScope.Friendly:
						// Friendly name key
						_keys.Friendly = (DataKeyMap)keyAttr;

						break;
				}
			}

			if( include == true )
			{
				String name = null;
				DataValue value = DataValue.PropertyOrField;

				// Map traversal and instructions gathering for object deserialization mappings
				switch( member.MemberType )
				{
					case MemberTypes.Field:
					case MemberTypes.Property:

						var access = member as PropertyInfo;
						var dataType = member.MemberType == MemberTypes.Property ? ((PropertyInfo)member).PropertyType : ((FieldInfo)member).FieldType;
						var ruleType = TypeConditionals.Check( dataType );

						DataPropertyMap property;

						// Setup map node for getter/setter/load (names, conditionals, accessor, etc...)
						if( ruleType == DataIntrinsic.Structure )
						{
							// Define a member map for embedded / referenced complex types - anything that is not a primitive is proccessed into the node model by type name
							if( SerializationMaps._ext.ContainsKey( dataType ) )
							{
								// Use help manager to sweep the dependencies and build missing elements
								property = new DataObjectMap( dataType, _detail );
							}
							else
							{
								property = new DataPropertyMap( dataType, _detail );
							}
						}
						else
						{
							// Default import for primitive structure
							if( ruleType == DataIntrinsic.CollectionString || ruleType == DataIntrinsic.CollectionObject || ruleType == DataIntrinsic.CollectionByte )
							{
								// Collections are not directly accessible from a serialization/deserialization perspective
								property = new DataListMap( dataType, _detail );

								if( SerializationMaps._ext.ContainsKey( dataType ) )
								{
									property = new DataObjectMap( dataType, _detail, true );
								}

								// Addresses IEnumerable<string> and IEnumerable requests to ensure only legitimate subsitutions are allowed
								if( ruleType != DataIntrinsic.CollectionString && dataType.IsPrimitive )
								{
									throw new Exception( "Fault: Dangling Array / IEnumerable memberMap resolution." );
								}
							}
							else
							{
								if( ruleType == DataIntrinsic.Attribute )
								{
									property = new DataAttributeMap( dataType, _detail );
								}
								else
								{
									property = new DataPropertyMap( dataType, _detail );
								}
							}
						}

						property.Definition = access;
						_properties.Add( property );
						break;
				}

				if( memberAttr != null )
				{
					Text = (DataTextMap)memberAttr;

					if( memberAttr.IncludeValue != null )
					{
						value = memberAttr.IncludeValue;
					}
					if( memberAttr.Name == null )
					{
						name = member.Name;
					}
					else
					{
						name = memberAttr.Name;
					}
					if( memberAttr.IsNested )
					{
						// Test to see if this is a nested item or template category where property map then becomes a node level
						_attributes.Add( new DataAttributeMap( value, name, DataPropertyMap.CreateMutator( value.GetType(), member, name, memberAttr.IgnoreCase, null, null ) ) );
					}
				}
				else if( member.MemberType == MemberTypes.Field || member.MemberType == MemberTypes.Property )
				{
					name = member.Name;
					// Test to see if this is a nested item or template category where property map then becomes a node level
					_attributes.Add( new DataAttributeMap( value, name, DataPropertyMap.CreateMutator( value.GetType(), member, name, false, null, null ) ) );
				}
			}
		}
	}
}
