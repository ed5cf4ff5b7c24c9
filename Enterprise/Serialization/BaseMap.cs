/*
 * Holds the settings for mapping one member, tied to its MemberInfo. DataBaseMap is an abstract
 * set of plain get/set values: name, namespace, format, order, required flag, value, target name,
 * data set and private access flags. Only CustomSet and Accessor build state on demand.
 * DataAttributeMap's internal constructor means only this assembly can create it. Code that fills
 * a map must assign MemberInfo before anything reads Accessor, because the accessor is built once
 * from whatever MemberInfo holds at that moment.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace Enterprise.Serialization
{
	public partial class DataAttributeMap : DataPropertyMap
	{
		internal DataAttributeMap() : base() {}
	}

	public abstract partial class DataBaseMap : IDataKeyReference
	{
		string _name;

		public string Name { get => this._name; set => this._name = value; }
		
		string _namespace;

		public string Namespace { get => this._namespace; set => this._namespace = value; }
		
		string _format;

		public string Format { get => this._format; set => this._format = value; }
		
		int _order;

		public int Order { get => this._order; set => this._order = value; }
		
		bool _isRequired;

		public bool IsRequired { get => this._isRequired; set => this._isRequired = value; }
		
		DataValue _value;

		public DataValue Value { get => this._value; set => this._value = value; }
		
		string _targetName;

		public string TargetName { get => this._targetName; set => this._targetName = value; }
		
		// Used on behalf of DataMember
		//
		DataMemberAttribute _dataMember;

		public DataMemberAttribute DataMember { get => this._dataMember; set => this._dataMember = value; }

		DataSetType _dataSet;

		public DataSetType DataSet { get => this._dataSet; set => this._dataSet = value; }
		
		// Access to the base/private getter and setter properties
		//
		bool? _privateGetterAccess;

		public bool? PrivateGetterAccess { get => this._privateGetterAccess; set => this._privateGetterAccess = value; }
		
		bool? _privateSetterAccess;

		public bool? PrivateSetterAccess { get => this._privateSetterAccess; set => this._privateSetterAccess = value; }
		
		// Custom set information
		//
		HashSet<string> _customSet;

		public HashSet<string> CustomSet 
		{ 
			// The getter never returns null: it creates an empty set on first read, and again if a
			// derived class has assigned null.
			get => this._customSet ?? (this._customSet = new HashSet<string>());
			protected set => this._customSet = value;
		}
		
		public MemberInfo MemberInfo { get; internal set; }

		// Quick access to properties, or fields
		//
		Reflection.DynamicProperty _quickAccess;

		public Reflection.DynamicProperty Accessor
		{
			get
			{
				// The accessor is built once and cached, so changing MemberInfo later still leaves
				// the old accessor in use.
				return (this._quickAccess ?? (this._quickAccess = new Reflection.DynamicProperty(this.MemberInfo)));
			}
		}

		protected DataBaseMap()
		{
		}
	}
}
