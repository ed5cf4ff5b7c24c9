using Enterprise.Runtime.Serialization;
using Enterprise.Serialization;
using System.Collections.Generic;

namespace Bank.Online.Payments
{
    //=======================================================================
    // Type: PaymentSearchCollection
    //
    /// <summary>
    /// Represents a collection of payment search results.
    /// </summary>
    //=======================================================================
    [DataRoot("payments")]
    public class PaymentSearchCollection : List<PaymentSearchResult>
    {
        #region Public Constructors 

        /// <summary>
        /// Initializes a new instance of the <see cref="PaymentSearchCollection" />
        /// class that is empty and has the default initial capacity.
        /// </summary>
        //-------------------------------------------------------------------
        public PaymentSearchCollection()
        //-------------------------------------------------------------------
            :
            base()
        {
        } // PaymentSearchCollection()

        /// <summary>
        /// Initializes a new instance of the <see cref="PaymentSearchCollection" />
        /// class that is empty and has the specified initial capacity.
        /// </summary>
        /// <param name="capacity">
        /// The number of elements that the new list can initially store.
        /// </param>
        //-------------------------------------------------------------------
        public PaymentSearchCollection(int capacity)
        //-------------------------------------------------------------------
            :
            base(capacity)
        {
        } // PaymentSearchCollection()

        /// <summary>
        /// Initializes a new instance of the <see cref="PaymentSearchCollection" />
        /// class that contains elements copied from the specified collection and
        /// has sufficient capacity to accommodate the number of elements copied.
        /// </summary>
        /// <param name="collection">
        /// The collection whose elements are copied to the new list.
        /// </param>
        //-------------------------------------------------------------------
        public PaymentSearchCollection(IEnumerable<PaymentSearchResult> collection)
        //-------------------------------------------------------------------
            :
            base(collection)
        {
        } // PaymentSearchCollection(IEnumerable<PaymentSearchResult>)

        #endregion
    } // class PaymentSearchCollection

} // namespace Bank.Online.Payments
