/*
 * Declares how an enumeration is written out. It can be placed on a class, struct, property or
 * field, and AllowMultiple lets one target carry several of them. Each constructor forwards its
 * arguments to DataOutputAttribute, and the other options are given as named arguments.
 */
using System;

namespace Enterprise.Serialization
{
	[AttributeUsage(AttributeTargets.Struct | AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
	public class DataEnumerationAttribute : DataOutputAttribute
	{
		public DataEnumerationAttribute() : base() {}
		/// <summary>
		/// With only a name, partOf defaults to DataSetType.Content and output to
		/// DataSetType.Inherit. The Type and name-plus-Type overloads keep the same defaults and
		/// differ only in which of name and type they pass on.
		/// </summary>
		public DataEnumerationAttribute(string name, DataSetType partOf = DataSetType.Content, DataSetType output = DataSetType.Inherit) : base(name, partOf, output) {}
		public DataEnumerationAttribute(Type type, DataSetType partOf = DataSetType.Content, DataSetType output = DataSetType.Inherit) : base(type, partOf, output) {}
		public DataEnumerationAttribute(string name, Type type, DataSetType partOf = DataSetType.Content, DataSetType output = DataSetType.Inherit) : base(name, type, partOf, output) {}

		string _namespace;

		public string Namespace { get => this._namespace; set => this._namespace = value; }

		Type _type;

		public Type Type { get => this._type; set => this._type = value; }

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
	}
}
