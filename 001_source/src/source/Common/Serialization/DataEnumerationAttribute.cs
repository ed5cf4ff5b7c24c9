using System;

namespace Enterprise.Serialization
{
	[AttributeUsage(AttributeTargets.Struct | AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
	public class DataEnumerationAttribute : DataOutputAttribute
	{
		public DataEnumerationAttribute() : base() {}
		public DataEnumerationAttribute(string name, DataSetType partOf = DataSetType.Content, DataSetType output = DataSetType.Inherit) : base(name, partOf, output) {}
		public DataEnumerationAttribute(Type type, DataSetType partOf = DataSetType.Content, DataSetType output = DataSetType.Inherit) : base(type, partOf, output) {}
		public DataEnumerationAttribute(string name, Type type, DataSetType partOf = DataSetType.Content, DataSetType output = DataSetType.Inherit) : base(name, type, partOf, output) {}

		string _namespace;

		public string Namespace { set => this._namespace = value; }

		Type _type;

		public Type Type { set => this._type = value; }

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
