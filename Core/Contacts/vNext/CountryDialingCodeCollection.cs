/*
 * List of dialing codes serialized as "country_codes" and looked up by code.
 */
using System.Collections.Generic;
using Enterprise.Serialization;
using Bank.Online.Contacts;
using Bank.Online.Geography;

namespace Core.Contacts.vNext
{
    [DataRoot("country_codes")]
    public class CountryDialingCodeCollection : List<ICountryDialingCode>, ICountryDialingCodeCollection
    {
        /// <summary>
        /// Scans the list in order, so the first entry whose Code equals id wins when codes repeat;
        /// no match gives null.
        /// </summary>
        public ICountryDialingCode Get(string id) => this.Find(c => c.Code == id);
        public CountryDialingCodeCollection()
            : base()
        { }

        public CountryDialingCodeCollection(int capacity)
            : base(capacity)
        { }

        /// <summary>
        /// Covariance lets a sequence of concrete codes fill the interface-typed list, and its
        /// items are copied in.
        /// </summary>
        public CountryDialingCodeCollection(IEnumerable<CountryDialingCode> collection)
            : base(collection)
        { }

        public void Update(ICountryDialingCode countryCode)
        { }
    }
}
