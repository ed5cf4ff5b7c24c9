/*
 * List of email addresses serialized as "email_addresses" and looked up by address string.
 */
using System.Collections.Generic;
using Enterprise.Serialization;
using Bank.Online.Contacts;

namespace Core.Contacts.vNext
{
    [DataRoot("email_addresses")]
    public class EmailAddressCollection : List<IEmailAddress>, IEmailAddressCollection
    {
        /// <summary>
        /// Returns the first entry whose Address equals id, or null if none does; later duplicates
        /// are never returned.
        /// </summary>
        public IEmailAddress Get(string id) => this.Find(e => e.Address == id);
        public EmailAddressCollection()
            : base()
        { }

        public EmailAddressCollection(int capacity)
            : base(capacity)
        { }

        /// <summary>
        /// The items are copied into the list, and a null sequence throws ArgumentNullException.
        /// </summary>
        public EmailAddressCollection(IEnumerable<EmailAddress> collection)
            : base(collection)
        { }

        public void Update(IEmailAddress email)
        { }
    }
}
