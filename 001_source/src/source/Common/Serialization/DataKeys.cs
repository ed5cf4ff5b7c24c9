namespace Enterprise.Serialization
{
	// Keys for setting/getting keyed data
	//
	public class DataKeyMap : DataBaseMap
	{
		DataKeyType _keyType;
		public DataKeyType KeyType { set => this._keyType = value; }

		internal DataKeyMap() : base() {}
	}

	public class DataKeyReference : IDataKeyReference
	{
		DataValue _value;

		public DataValue Value { set => this._value = value; }
		
		string _targetName;

		public string TargetName { set => this._targetName = value; }
		
		string _format;

		public string Format { set => this._format = value; }
		
		public DataKeyReference(DataValue value) : base() {}
	}
}
