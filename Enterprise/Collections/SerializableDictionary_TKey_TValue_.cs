/*
 * Dictionary subclass marked for DataContractSerializer as a collection contract, so each entry is
 * written with Key and Value elements in the namespace given on the attribute. Items carries
 * IgnoreDataMember, so that serializer leaves it out of its output.
 */
using Enterprise.Serialization;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Enterprise.Collections
{
    [DataRoot("dictionary", IgnoreEnumerator = true)]
    [CollectionDataContract(Namespace = "urn:enterprise:collections", KeyName = "Key", ValueName = "Value")]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
        [IgnoreDataMember]
        [DataList("item", DataSetType.Content, DataSetType.Inherit)]
        public DictionarySerializer<TKey, TValue> Items
        { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SerializableDictionary()
        { }
    }
}
