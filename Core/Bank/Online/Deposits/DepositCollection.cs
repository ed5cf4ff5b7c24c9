/*
 * A list of Deposit items tagged with the "deposits" data root; each constructor passes straight
 * through to List.
 */
using System.Collections.Generic;
using Enterprise.Serialization;

namespace Bank.Online.Deposits
{
    /// <seealso cref="System.Collections.Generic.List{Deposit}" />
    [DataRoot("deposits")]
    public class DepositCollection : List<Deposit>
    {
        public DepositCollection()
        {
        }

        /// <summary>
        /// Capacity only reserves storage; the list still starts with zero items.
        /// </summary>
        public DepositCollection(int capacity)
            : base(capacity)
        {
        }

        public DepositCollection(IEnumerable<Deposit> collection)
            : base(collection)
        {
        }
    }
}
