/*
 * A serializable list of LimitedAccessPassword with the three usual List constructors and one step
 * that rewrites the passwords in place.
 */
using Enterprise.Serialization;
using System.Runtime.Serialization;

namespace Bank.Online.Security
{
    [CollectionDataContract(Name = "LimitedAccessPasswordCollection", Namespace = "urn:bank:online:security")]
    [DataRoot("limited_access_passwords")]
    public class LimitedAccessPasswordCollection : System.Collections.Generic.List<LimitedAccessPassword>
    {
        public LimitedAccessPasswordCollection()
        { }
        public LimitedAccessPasswordCollection(int capacity) : base(capacity)
        { }
        public LimitedAccessPasswordCollection(System.Collections.Generic.IEnumerable<LimitedAccessPassword> collection) : base(collection)
        { }

        /// <summary>
        /// Replaces each entry's Password with the result of Authentication.GetNiceValue, called
        /// with that password and false. It changes the stored objects; an empty list is left as it
        /// is, and a second call would pass already converted values again.
        /// </summary>
        internal void ShowFriendlyPasswords()
        {
            foreach (var password in this)
            {
                password.Password = Bank.Online.Authentication.Authentication.GetNiceValue(password.Password, false);
            }
        }
    }
}
