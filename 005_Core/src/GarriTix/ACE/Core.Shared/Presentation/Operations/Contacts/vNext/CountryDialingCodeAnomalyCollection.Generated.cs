using Enterprise.Serialization;
using Bank.Online.Contacts;
using Core.Anomalies;

namespace Core.Contacts.vNext
{
    [DataRoot("anomaly", IgnoreEnumerator = true)]
    public class CountryDialingCodeCollectionAnomaly : AnomalyCollection<ICountryDialingCode>, ICountryDialingCodeCollection
    {
        void ICountryDialingCodeCollection.Update(ICountryDialingCode code)
        { }
    }
}
