using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Foundation.Serialization {
	using Discovery;
	using Reflection;
	
	public partial class MapDeserializer {
		
		private static string _typeField = "$type";
		private static readonly DynamicCollection _defaultCollection = new DynamicCollection(typeof(List<>));
		private static readonly ITypeMap _defaultDictionary = new InterfaceMap(typeof(Dictionary<string, object>));
	 
		public static string DefaultTypeField { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void PopulateCollection(object items, AddCollectionItemDelegate addWith, ITypeMap entryMap, ICollection input, int depth, MapDeserializationOptions options) { 
			if (input.Count == 0) { 
			
			} else {
			
				// check to see if the entry map has a custom collection deserialization and set to it.
				if (entryMap is ICollectionDeserialization self) {
					
					// forward to collection to do whatever it wants with it.
					self.Deserialize(items, (item) => {
						addWith(items, item);
					}, input, options);
				} else {

					foreach (var item in input) {
						var mappingType = entryMap.TypeManagement.ObjectType;
						var mapped = TypeMap.GetPrimitiveValue(entryMap, item, out var primitiveMappingType);
						
						// if the imput item matched an optional type, then
						// add the actual value.
						if (entryMap is OptionalTypeMap optional) {
							
							// update the mapping type
							mappingType = optional.Type;
							mapped = TypeMap.GetOptionalValue(optional, mapped);
							
						} else if ((entryMap as InterfaceMap)?.ImplementationType != null) {
							// the implementation type is the most derived type.
							var populatedAs = (entryMap as InterfaceMap)?.ImplementationType;
							mappingType = populatedAs;
						}
						
						if ((primitiveMappingType == DataPrimitiveType.None) && (item != null)) {
							
							// determine if this is a derived type or not.
							if (options.AllowDerivedTypes && (entryMap.ImplementedBy.Count > 0)) {
								// determine the actual type.
								var actual = entryMap.Type;
								
								// now we need to determine if this value is derived from the first.
								if (actual != null) {
									
									// update the input and primitive types. 
									mapped = Deserialize(entryMap, item, options);
									mappingType = item.GetType();
								}
							} else {
								switch (item) {
									case string _:
									case bool _:
									case int _:
									case double _:
									case float _:
									case short _:
									case byte _:
									case long _:
									case uint _:
									case ulong _:
									case ushort _:
									case sbyte _:
									case decimal _:
									case char _: {
										
										break;
									}
									default: {
										mapped = Deserialize(entryMap, item, options);
										break;
									}
								}
							}
						}
						
						// add the mapped item.
						addWith(items, mapped);
					}
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void PopulateCollection(Action<object> addWith, ITypeMap entryMap, ICollection input, int depth, MapDeserializationOptions options) {
			if (input.Count == 0) { 
				
			} else {
				
				// check to see if the entry map has a custom collection deserialization and set to it.
				if (entryMap is ICollectionDeserialization self) {
				
					// forward to collection to do whatever it wants with it.
					self.Deserialize(addWith, input, options);
				} else {

					foreach (var item in input) {
						var mappingType = entryMap.TypeManagement.ObjectType;
						var mapped = TypeMap.GetPrimitiveValue(entryMap, item, out var primitiveMappingType);
						
						// if the imput item matched an optional type, then
						// add the actual value.
						if (entryMap is OptionalTypeMap optional) {
							
							// update the mapping type
							mappingType = optional.Type;
							mapped = TypeMap.GetOptionalValue(optional, mapped);
							
						} else if ((entryMap as InterfaceMap)?.ImplementationType != null) {
							// the implementation type is the most derived type.
							var populatedAs = (entryMap as InterfaceMap)?.ImplementationType;
							mappingType = populatedAs;
						}
						
						if ((primitiveMappingType == DataPrimitiveType.None) && (item != null)) {
							// determine if this is a derived type or not.
							if (options.AllowDerivedTypes && (entryMap.ImplementedBy.Count > 0)) {
								// determine the actual type.
								var actual = entryMap.Type;
								
								// now we need to determine if this value is derived from the first.
								if (actual != null) {
									
									// update the input and primitive types. 
									mapped = Deserialize(entryMap, item, options);
									mappingType = item.GetType();
								}
							} else {
							
								switch (item) {
									case string _:
									case bool _:
									case int _:
									case double _:
									case float _:
									case short _:
									case byte _:
									case long _:
									case uint _:
									case ulong _:
									case ushort _:
									case sbyte _:
									case decimal _:
									case char _: {
										
										break;
									}
									default: {
										mapped = Deserialize(entryMap, item, options);
										break;
									}
								}
							}
						}
						
						addWith(mapped);
					}
					
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ParseKeyValue(ITypeMap map, object destination, Action<string, object> overflow, ITypeMap valueType, DictionaryEntry input, int depth, MapDeserializationOptions options) {
			
			// determine the value
			if (input.Value is IDictionary childMap) {
				
				// map the value - using our value type.
				var resultm = Deserialize(valueType, childMap);
				
				// when a child's parent is a dictionary, then the key
				// is the name of the child, and the name is descriptive
				// only.
				var canon = (string)input.Key;
				
				// compare to skipped keys - ignoring any value that matches a known key.
				if (options.SkipKeys?.Contains(canon) == true) {
				
				} else {
					// set the key/value on the parent.
					overflow(canon, resultm);
				}
			} else if (input.Value is ICollection collection) {
				
				var items = valueType.TypeManagement.CreateInstance(out var implementationType);
				var manager = valueType.TypeManagement;
				
				// populate the collection
				PopulateCollection(items, manager.AddItem, valueType, collection, depth + 1, options);
				
				// when a child's parent is a dictionary, then the key
				// is the name of the child, and the name is descriptive
				// only.
				var canon = (string)input.Key;
				
				// compare to skipped keys - ignoring any value that matches a known key.
				if (options.SkipKeys?.Contains(canon) == true) {
				
				} else {
					// set the key/value on the parent.
					overflow(canon, items);
				}
			} else {
				var value = input.Value;
				
				var mappingType = valueType.TypeManagement.ObjectType;
				var mapped = TypeMap.GetPrimitiveValue(valueType, value, out var primitiveMappingType);
				
				if (mapped == null) {
			
				} else {
					// if the imput item matched an optional type, then
					// add the actual value.
					if (valueType is OptionalTypeMap optional) {
						
						// update the mapping type
						mappingType = optional.Type;
						mapped = TypeMap.GetOptionalValue(optional, mapped);
						
					} else if ((valueType as InterfaceMap)?.ImplementationType != null) {
						// the implementation type is the most derived type.
						var populatedAs = (valueType as InterfaceMap)?.ImplementationType;
									
						// if the object type does not assign to the population type
						// it is an implicit conversion, and we need to deserialize.
						if (!mappingType.IsAssignableFrom(populatedAs)) {
							mapped = Deserialize(valueType, value, options);
							mappingType = populatedAs;
						}
					}
				}
				
				// when a child's parent is a dictionary, then the key
				// is the name of the child, and the name is descriptive
				// only.
				var canon = (string)input.Key;
				
				// compare to skipped keys - ignoring any value that matches a known key.
				if (options.SkipKeys?.Contains(canon) == true) {
				
				} else {
					// set the key/value on the parent.
					overflow(canon, mapped);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void TryCollectionProperty(ITypeMap map, object destination, out object items, out DynamicCollection manager, out IPropertyMap assign, out object parent) { 
			items = null;
			manager = null;
			assign = null; 
			parent = null;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LoadDependencies(ITypeMap map, MapDeserializationOptions options, object destination) { }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LoadDependencies(IEnumerable<IDependencyMap> mappings, IDependencyLoadContext context, object destination) { }
		
	}
	
}
