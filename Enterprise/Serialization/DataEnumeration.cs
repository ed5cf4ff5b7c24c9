/*
 * Holds the rules for writing out an enumeration: a default map, a derived-types flag, an inherit
 * flag, the data sets and custom names to output, and maps per type. The rules class and its maps
 * have internal constructors, so only this assembly creates them.
 */
using Enterprise.Reflection;
using System;
using System.Collections.Generic;

namespace Enterprise.Serialization
{
	public class DataEnumerationMap : DataOutputMap
	{
		internal DataEnumerationMap() : base() {}
	}

	public partial class DataEnumerationRules : IDataOutputMap
	{
		DataEnumerationMap _defaultMap;

		public DataEnumerationMap DefaultMap { get => this._defaultMap; set => this._defaultMap = value; }

		bool _allowDerivedTypes;

		public bool AllowDerivedTypes { get => this._allowDerivedTypes; set => this._allowDerivedTypes = value; }

		bool _inheritOutputData;

		public bool InheritOutput { get => this._inheritOutputData; set => this._inheritOutputData = value; }

		HashSet<DataSetType> _outputData;

		public HashSet<DataSetType> OutputData
		{
			// OutputData and OutputCustom are created empty on first read, so callers can add to
			// them without checking for null.
			get => this._outputData ?? (this._outputData = new HashSet<DataSetType>());
			protected set => this._outputData = value;
		}
		
		HashSet<string> _outputCustom;

		public HashSet<string> OutputCustom
		{
			get => this._outputCustom ?? (this._outputCustom = new HashSet<string>());
			protected set => this._outputCustom = value;
		}
		
		Dictionary<Type, DataEnumerationMap> _typeMaps;

		/// <summary>
		/// Unlike the two sets, TypeMaps is not created on demand and stays null until it is
		/// assigned.
		/// </summary>
		internal Dictionary<Type, DataEnumerationMap> TypeMaps { get => this._typeMaps; set => this._typeMaps = value; }

		internal DataEnumerationRules() {}
	}
}
