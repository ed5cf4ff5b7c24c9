/*
 * Adds an address string to the shared contact fields to form an email contact, serialized under
 * an email root.
 */
using Enterprise.Serialization;
using Bank.Online.Contacts;

namespace Core.Contacts.vNext
{
    [DataRoot("email")]
    public class EmailAddress : ContactInformation, IEmailAddress
    {
        private string _address;

        [DataProperty("address", DataSetType.In, DataSetType.Out)]
        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }
    }
}
