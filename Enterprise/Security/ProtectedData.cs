/*
 * ProtectedDataInformation maps a protected_data root with kind and value members, both marked
 * Content | Inherit; SecureKeyInformation derives from it.
 */
using Enterprise.Serialization;

namespace Enterprise.Security
{
    [DataRoot("protected_data")]
    public class ProtectedDataInformation
    {
        private string kind;
        private string value;

        [DataProperty("kind", Set = DataSetType.Content | DataSetType.Inherit)]
        public string Kind
        {
            set { kind = value; }
        }
        [DataProperty("value", Set = DataSetType.Content | DataSetType.Inherit)]
        public string Value
        {
            // Needs this. because the setter's implicit parameter is also named value.
            set { this.value = value; }
        }
    }
}
