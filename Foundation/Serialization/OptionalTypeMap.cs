/*
 * Implements ITypeMap as a wrapper built from another type map, which is passed to the
 * constructor. The deserializer's collection and key/value paths test a map with "is
 * OptionalTypeMap". When it matches, they use this class's Type as the mapping type and pass the
 * primitive value through TypeMap.GetOptionalValue before adding or assigning it.
 */
using System;
using System.Runtime.CompilerServices;

namespace Foundation.Serialization { 
	using Reflection;
	
	public partial class OptionalTypeMap : ITypeMap {
		
		/// <summary>
		/// Slot for the wrapped type map; it starts as null.
		/// </summary>
		private ITypeMap _baseMap = null;
		
		/// <summary>
		/// Takes the map being made optional.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OptionalTypeMap(ITypeMap wrapped) { }
		
		/// <summary>
		/// These are get-only auto-properties, so only a constructor can assign them; any that is
		/// not assigned keeps its type's default (null, false or 0). For an optional map, the
		/// deserializer uses Type in place of TypeManagement.ObjectType.
		/// </summary>
		public Type Type { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public bool IsOptional { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public string Name { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public string Namespace { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public DynamicType TypeManagement { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public NewObjectDelegate DefaultConstructor { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public IPropertyMapCollection Properties { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public IDependencyMapCollection Dependencies { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public ITypeMap BaseType { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public ITypeMapCollection Interfaces { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// In the collection path, a non-primitive, non-null item is sent to Deserialize when
		/// options.AllowDerivedTypes is set and this collection has at least one entry.
		/// </summary>
		public IDerivedTypeCollection ImplementedBy { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public string ItemsField { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public string TypeField { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public ITypeMap DefaultType { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public ITypeMap DefaultCollection { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public ITypeMap DefaultDictionary { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public ITypeMap CollectionValue { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public IPropertyMap ValueProperty { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public IPropertyMap CollectionProperty { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public IPropertyMap DictionaryProperty { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public DataPrimitiveType PrimitiveType { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public EmitValue EmitNull { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public EmitValue EmitDefaultValue { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public DataAccessMode Access { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public StringComparer Comparison { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public int MaximumDepth { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public long MaximumSize { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		
	}
	
}
