/*
 * Adds an entropy member, under a key root, to the kind and value inherited from
 * ProtectedDataInformation.
 */
using Enterprise.Serialization;

namespace Enterprise.Security
{
    [DataRoot("key")]
    public class SecureKeyInformation : ProtectedDataInformation
    {
        private string entropy;

        [DataProperty("entropy", Set = DataSetType.Content | DataSetType.Inherit)]
        public string Entropy
        {
            set { entropy = value; }
        }
    }
}
