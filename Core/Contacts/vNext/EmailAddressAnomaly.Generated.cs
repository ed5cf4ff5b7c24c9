/*
 * Answers IEmailAddress for an anomaly with a null Address, alongside the null contact fields it
 * inherits.
 */
using Enterprise.Serialization;
using Core.Anomalies;
using Bank.Online.Contacts;

namespace Core.Contacts.vNext
{
    [DataRoot("anomaly")]
    public class EmailAddressAnomaly : ContactInformationAnomaly, IEmailAddress
    {
        string IEmailAddress.Address
        {
            get { return null; }
        }
    }
}
