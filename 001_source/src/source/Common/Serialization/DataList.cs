using System;
using System.Collections.Generic;

namespace Enterprise.Serialization
{
	public class DataListMap : DataOutputMap
	{
		int _ignoreAfter;

		public int IgnoreAfter { set => this._ignoreAfter = value; }
		
		bool _allowDerivedTypes;

		public bool AllowDerivedTypes { set => this._allowDerivedTypes = value; }
		
		Dictionary<Type, DataEnumerationMap> _typeMaps;

		private Dictionary<Type, DataEnumerationMap> TypeMaps { set => this._typeMaps = value; }

		internal DataListMap() : base() {}
	}
}
