using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Foundation.Serialization {
	/// <summary>
	/// Two-level string lookup: the outer key picks an inner dictionary, whose key picks the
	/// derived map.
	/// </summary>
	public class DerivedTypeCollection : IDerivedTypeCollection {
		
		private TypeMap _parent = null;
		private Dictionary<Type, ITypeMap> _implementedBy = null;
		private Dictionary<string, IDerivedTypeMap> _defaultNamespace = null;
		private Dictionary<string, Dictionary<string, IDerivedTypeMap>> _namespaces = null;
		
		/// <summary>
		/// The constructor is internal, so only this assembly can bind a collection to a TypeMap;
		/// NoInlining means the JIT never inlines it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DerivedTypeCollection(TypeMap parent) {
			this._parent = parent;
		}
		
		public ITypeMap Parent { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public int Count { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Add(IDerivedTypeMap map) {
			
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Add(ITypeMap map, string name, string namespaceUri = null) {
			
		}
		
	}
	
}
