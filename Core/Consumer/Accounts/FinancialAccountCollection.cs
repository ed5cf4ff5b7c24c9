/*
 * A List<IFinancialAccount> under the root name "accounts" that implements
 * IFinancialAccountCollection, so full accounts and anomalies can share one list. Its constructors
 * forward to the matching List constructors.
 */
using System.Collections.Generic;
using Enterprise.Serialization;
using System.Runtime.CompilerServices;

namespace Core.Consumer.Accounts
{
    [DataRoot("accounts")]
    public partial class FinancialAccountCollection
        : List<IFinancialAccount>, IFinancialAccountCollection
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FinancialAccountCollection()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FinancialAccountCollection(int capacity)
            : base(capacity)
        {
        }

        /// <summary>
        /// Copies the sequence's items into the new list; a null sequence throws
        /// ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FinancialAccountCollection(System.Collections.Generic.IEnumerable<IFinancialAccount> collection)
            : base(collection)
        {
        }
    }
}
