/*
 * List of phone numbers looked up by their Number string, built empty, with a capacity, or from
 * concrete phone numbers.
 */
using System.Collections.Generic;
using Enterprise.Serialization;
using Bank.Online.Contacts;

namespace Core.Contacts.vNext
{
    public class PhoneNumberCollection : List<IPhoneNumber>, IPhoneNumberCollection
    {
        /// <summary>
        /// Returns the first entry whose Number equals id, or null when none match.
        /// </summary>
        public IPhoneNumber Get(string id) => this.Find(p => p.Number == id);
        public PhoneNumberCollection()
            : base()
        { }
        public PhoneNumberCollection(int capacity)
            : base(capacity)
        { }

        public PhoneNumberCollection(IEnumerable<PhoneNumber> collection)
            : base(collection)
        { }

        public void Update(IPhoneNumber phone)
        { }
    }
}
