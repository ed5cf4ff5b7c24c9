/*
 * A List of Accounts under its own type name; each constructor forwards to the List constructor of
 * the same shape.
 */
using System.Collections.Generic;

namespace RalreLia.WesternUnion
{
    public class AccountsCollection : List<Accounts>
    {
        public AccountsCollection() : base()
        {
        }

        public AccountsCollection(int capacity) : base(capacity)
        {
        }

        public AccountsCollection(IEnumerable<Accounts> collection) : base(collection)
        {
        }
    }
}
