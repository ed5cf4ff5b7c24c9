/*
 * Anomaly form of the dialing code collection: Get ignores id and returns what SafeReturn yields,
 * and Update can be called only through the interface.
 */
using Enterprise.Serialization;
using Bank.Online.Contacts;
using Core.Anomalies;

namespace Core.Contacts.vNext
{
    [DataRoot("anomaly", IgnoreEnumerator = true)]
    public class CountryDialingCodeCollectionAnomaly : AnomalyCollection<ICountryDialingCode>, ICountryDialingCodeCollection
    {
        public ICountryDialingCode Get(string id) => this.SafeReturn<ICountryDialingCode>();
        void ICountryDialingCodeCollection.Update(ICountryDialingCode code)
        { }
    }
}
