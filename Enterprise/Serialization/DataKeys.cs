/*
 * Covers keyed data. DataKeyMap is a member map that also records a key type. DataKeyReference is
 * a small IDataKeyReference that holds only a value, a target name and a format.
 */
namespace Enterprise.Serialization
{
	// Keys for setting/getting keyed data
	//
	public partial class DataKeyMap : DataBaseMap
	{
		DataKeyType _keyType;
		public DataKeyType KeyType { get => this._keyType; set => this._keyType = value; }

		internal DataKeyMap() : base() {}
	}

	public class DataKeyReference : IDataKeyReference
	{
		DataValue _value;

		public DataValue Value { get => this._value; set => this._value = value; }
		
		string _targetName;

		public string TargetName { get => this._targetName; set => this._targetName = value; }
		
		string _format;

		public string Format { get => this._format; set => this._format = value; }
		
		/// <summary>
		/// Only the value is required; TargetName and Format stay null until they are set.
		/// </summary>
		public DataKeyReference(DataValue value) : base() { this._value = value; }
	}
}
