/*
 * Anomaly form of the phone number collection: Get returns SafeReturn's result whatever id is, and
 * Update works only through the interface.
 */
using Enterprise.Serialization;
using Bank.Online.Contacts;
using Core.Anomalies;

namespace Core.Contacts.vNext
{
    [DataRoot("anomaly", IgnoreEnumerator = true)]
    public class PhoneNumberCollectionAnomaly : AnomalyCollection<IPhoneNumber>, IPhoneNumberCollection
    {
        public IPhoneNumber Get(string id) => this.SafeReturn<IPhoneNumber>();
        void IPhoneNumberCollection.Update(IPhoneNumber phone)
        { }
    }
}
