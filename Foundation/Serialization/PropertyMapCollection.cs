/*
 * Keeps property maps in insertion order in a list and indexes them by Name in a dictionary. The
 * dictionary uses the comparer passed to the constructor, so the comparer decides whether names
 * match case-sensitively.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Foundation.Serialization {
	public partial class PropertyMapCollection : IPropertyMapCollection {

		#region Members
		
		private List<IPropertyMap> _mappings = null;
		private Dictionary<string, IPropertyMap> _sensitiveIndex = null;
		private Dictionary<string, IPropertyMap> _index = null;
		
		#endregion
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PropertyMapCollection(System.StringComparer comparison) { _mappings = new List<IPropertyMap>(); _index = new Dictionary<string, IPropertyMap>(comparison); }

		public IPropertyMap this[int index] { [MethodImpl(MethodImplOptions.NoInlining)] get { return _mappings[index]; } }
		public int Count { [MethodImpl(MethodImplOptions.NoInlining)] get { return _mappings.Count; } }
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Add(IPropertyMap item) {
			// Because the index assignment overwrites, a second map with an equal name replaces
			// the first in _index while the list keeps both. A null Name throws after the list add
			// has already happened.
			_mappings.Add(item); _index[item.Name] = item;
		}
		
		/// <summary>
		/// Reorders only the list, so lookups by name are unchanged and only positional access
		/// through this[int] follows the new order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Sort(Comparison<IPropertyMap> comparison) { _mappings.Sort(comparison); }
		
	}
	
}
