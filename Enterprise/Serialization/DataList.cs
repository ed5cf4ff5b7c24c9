/*
 * Maps a list-valued member. It adds a cutoff count, a derived-types flag and a private table of
 * maps per type to what DataPropertyMap holds, and only this assembly can construct it.
 */
using System;
using System.Collections.Generic;

namespace Enterprise.Serialization
{
	public partial class DataListMap : DataPropertyMap
	{
		int _ignoreAfter;

		public int IgnoreAfter { get => this._ignoreAfter; set => this._ignoreAfter = value; }
		
		bool _allowDerivedTypes;

		public bool AllowDerivedTypes { get => this._allowDerivedTypes; set => this._allowDerivedTypes = value; }
		
		Dictionary<Type, DataEnumerationMap> _typeMaps;

		private Dictionary<Type, DataEnumerationMap> TypeMaps { get => this._typeMaps; set => this._typeMaps = value; }

		internal DataListMap() : base() {}
	}
}
