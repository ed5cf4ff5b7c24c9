/*
 * Provides a string-to-string dictionary whose data contract writes each entry as Key and Value
 * elements in the collections namespace, not the security namespace.
 */
using System.Runtime.Serialization;
using Enterprise.Collections;
using Enterprise.Serialization;

namespace Enterprise.Security
{
    [DataRoot("parameters", IgnoreEnumerator = true)]
    [CollectionDataContract(
        Namespace = "urn:enterprise:collections",
        KeyName = "Key",
        ValueName = "Value")]
    public class ParametersDictionary : SerializableDictionary<string, string>
    {
        #region Public Constructors
        public ParametersDictionary() { }
        #endregion
    }
}
