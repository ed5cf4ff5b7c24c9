/*
 * Holds debit cards as a plain list that carries data-contract naming, so a set of cards
 * serializes as one named collection element.
 */
namespace Bank.Online.DebitCards
{
    using Enterprise.Serialization;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using Entity = Bank.Online.DebitCards.DebitCard;

    [CollectionDataContract(Name = "DebitCardCollections", Namespace = "urn:bank:online:debitcards")]
    [DataRoot("debit_cards")]
    public class DebitCardCollection : List<Entity>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DebitCardCollection()
        { }

        /// <summary>
        /// Only pre-sizes the list; a negative capacity throws from the base list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DebitCardCollection(int capacity)
            : base(capacity)
        { }

        /// <summary>
        /// Copies the given cards in order, and a null sequence throws from the base list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DebitCardCollection(IEnumerable<Entity> collection)
            : base(collection)
        { }
    }
}
