/*
 * Anomaly form of the email address collection: Get disregards id and returns what SafeReturn
 * yields, and Update is reachable only via the interface.
 */
using Enterprise.Serialization;
using Bank.Online.Contacts;
using Core.Anomalies;

namespace Core.Contacts.vNext
{
    [DataRoot("anomaly", IgnoreEnumerator = true)]
    public class EmailAddressCollectionAnomaly : AnomalyCollection<IEmailAddress>, IEmailAddressCollection
    {
        public IEmailAddress Get(string id) => this.SafeReturn<IEmailAddress>();
        void IEmailAddressCollection.Update(IEmailAddress email)
        { }
    }
}
