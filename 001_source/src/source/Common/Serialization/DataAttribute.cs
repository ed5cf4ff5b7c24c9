using System;

namespace Enterprise.Serialization
{
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class DataAttributeAttribute : DataSetAttribute
	{
		public DataAttributeAttribute() : base() { }
		public DataAttributeAttribute(string name, DataSetType set = DataSetType.Content) : base(name, set) { }

		string _format;

		public string Format { set => this._format = value; }

		int _order;

		public int Order { set => this._order = value; }

		bool _isRequired;

		public bool IsRequired { set => this._isRequired = value; }

		DataValue _value;

		public DataValue Value { set => this._value = value; }

		string _targetName;

		public string TargetName { set => this._targetName = value; }
	}
}
