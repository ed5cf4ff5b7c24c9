using System;
using System.Runtime.CompilerServices;

namespace Foundation.Serialization {

	public class DerivedTypeMap : IDerivedTypeMap {
		
		private ISerializationName _name = null;
		private ITypeMap _type = null;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DerivedTypeMap(ISerializationName name, ITypeMap map) { 
			
		}
		
		/// <summary>
		/// Setters are protected internal, so only subclasses or code in this assembly can change
		/// the name or type after construction.
		/// </summary>
		public ISerializationName Name { [MethodImpl(MethodImplOptions.NoInlining)] get { return _name; } [MethodImpl(MethodImplOptions.NoInlining)] protected internal set { } }
		public ITypeMap Type { [MethodImpl(MethodImplOptions.NoInlining)] get { return _type; } [MethodImpl(MethodImplOptions.NoInlining)] protected internal set { } }
		
	}
	
}
