/*
 * Holds one key and one value, written as "key" and "value" elements under a "pair" root. The key
 * is marked as the local key, and the class names that local key as its primary key.
 */
namespace Enterprise.Collections
{
	using Enterprise.Serialization;
	using System.Runtime.Serialization;

	[DataContract(Namespace = "urn:enterprise:collections")]
	[DataRoot("pair")]
	[PrimaryKey(DataValue.LocalKey)]
	public class Pair<TKey, TValue>
	{
		/// <summary>
		/// Leaves both fields at their defaults so a pair can be built first and filled through Key
		/// and Value.
		/// </summary>
		public Pair()
		{
		}

		public Pair(TKey key, TValue value)
		{
			_key = key;
			_value = value;
		}

		TKey _key;

		[LocalKey]
		[DataMember]
		[DataProperty("key", DataSetType.Content, DataSetType.Inherit)]
		public TKey Key
		{
			get
			{
				return _key;
			}
			set
			{
				_key = value;
			}
		}

		TValue _value;

		[DataMember]
		[DataProperty("value", DataSetType.Content, DataSetType.Inherit)]
		public TValue Value
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
			}
		}
	}
}
