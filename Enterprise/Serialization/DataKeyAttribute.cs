/*
 * Tags a property or field, at most once, as a data key. The key type must be passed to the
 * constructor, while Name is an optional named argument.
 */
using System;

namespace Enterprise.Serialization
{
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public class DataKeyAttribute : Attribute
	{
		DataKeyType _keyType;

		public DataKeyType KeyType { get => this._keyType; set => this._keyType = value; }

		string _name;

		public string Name { get => this._name; set => this._name = value; }

		public DataKeyAttribute(DataKeyType type) : base() { this._keyType = type; }
	}
}
