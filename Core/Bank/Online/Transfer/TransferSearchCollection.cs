/*
 * A list of TransferSearchResult items serialized under the "transfers" root; each constructor
 * only forwards to the matching List constructor.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Enterprise.Serialization;

namespace Bank.Online.Transfer
{
    /// <summary>
    /// Represents a collection of detailed transfer search results.
    /// </summary>
    [DataRoot("transfers")]
    public class TransferSearchCollection : List<TransferSearchResult>
    {
        public TransferSearchCollection()
            : base()
        {
        }

        /// <summary>
        /// Capacity only presizes storage; the new collection still starts empty.
        /// </summary>
        public TransferSearchCollection(int capacity)
            : base(capacity)
        {
        }

        /// <summary>
        /// Copies the sequence's items in order; a null sequence makes the base List throw.
        /// </summary>
        public TransferSearchCollection(System.Collections.Generic.IEnumerable<TransferSearchResult> collection)
            : base(collection)
        {
        }
    }
}
