/*
 * Holds the settings for finding an X.509 certificate in a store: the store name, the store
 * location, the search type, the search value and whether only valid certificates count. It fills
 * them through write-only properties whose DataProperty keys name the serialized fields.
 */
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using Foundation.Serialization;

namespace Foundation.Security.Cryptography
{
    // Certificate Configuration
    [DataObject]
    public class CertificateConfiguration : ICertificateConfiguration
    {
        // Private Fields
        private StoreName? _store;
        /// <summary>
        /// The fields are nullable, so each stays null until its setter runs. This lets an absent
        /// key be told apart from an explicit value such as false or the first enum member.
        /// </summary>
        private StoreLocation? _location;
        private X509FindType? _findType;
        private object _findValue;
        private bool? _validOnly;

        [DataProperty("store")]
        public StoreName? Store { [MethodImpl(MethodImplOptions.NoInlining)] set => _store = value; }
        [DataProperty("location")]
        public StoreLocation? Location { [MethodImpl(MethodImplOptions.NoInlining)] set => _location = value; }
        [DataProperty("find_type")]
        public X509FindType? FindType { [MethodImpl(MethodImplOptions.NoInlining)] set => _findType = value; }
        [DataProperty("find_value")]
        public object FindValue { [MethodImpl(MethodImplOptions.NoInlining)] set => _findValue = value; }
        [DataProperty("valid_only")]
        public bool? ValidOnly { [MethodImpl(MethodImplOptions.NoInlining)] set => _validOnly = value; }

        // Constructs a certificate configuration
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CertificateConfiguration()
        {

        }
    }
}
