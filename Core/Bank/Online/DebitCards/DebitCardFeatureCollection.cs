/*
 * A typed list of IDebitCardFeature items used as DebitCard.Features, with a collection data
 * contract and root key "features". Its three constructors pass straight through to List<T>.
 */
namespace Bank.Online.DebitCards
{
    using Bank.Online.DebitCards.Features;
    using Enterprise.Serialization;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;

    [CollectionDataContract(Name = "DebitCardFeatureCollection", Namespace = "urn:bank:online:debitcards")]
    [DataRoot("features")]
    public class DebitCardFeatureCollection : List<IDebitCardFeature>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DebitCardFeatureCollection()
        { }

        /// <summary>
        /// Presizes the backing store; as with List&lt;T&gt;, a negative capacity throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DebitCardFeatureCollection(int capacity)
            : base(capacity)
        { }

        /// <summary>
        /// Copies the source items into the new list, and as with List&lt;T&gt;, a null source
        /// throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DebitCardFeatureCollection(IEnumerable<IDebitCardFeature> collection)
            : base(collection)
        { }
    }
}
