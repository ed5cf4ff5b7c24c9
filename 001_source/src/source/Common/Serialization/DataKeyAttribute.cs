using System;

namespace Enterprise.Serialization
{
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public class DataKeyAttribute : Attribute
	{
		DataKeyType _keyType;

		public DataKeyType KeyType { set => this._keyType = value; }

		string _name;

		public string Name { set => this._name = value; }

		public DataKeyAttribute(DataKeyType type) : base() { }
	}
}
