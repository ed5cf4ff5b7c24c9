using Enterprise.Runtime.Serialization;
using Enterprise.Serialization;
using Enterprise.ServiceModel;

namespace Bank.Online.Payments
{
    //=======================================================================
    // Type: PaymentSearchResponse
    //
    /// <summary>
    /// Represents a response to a payment search operation.
    /// </summary>
    //=======================================================================
    [DataRoot("response")]
    public class PaymentSearchResponse : Ack
    {
        #region Fields 

        // Collection of payment search results.
        private PaymentSearchCollection payments;

        #endregion

        #region Public Properties 

        /// <summary>
        /// Gets the collection of payments as an array of PaymentSearchResult.
        /// </summary>
        //-------------------------------------------------------------------
        [DataProperty("payments", DataSetType.Readable)]
        public PaymentSearchCollection Payments
        //-------------------------------------------------------------------
        {
            // Returns the stored collection itself, not a copy, so changes a caller makes show in
            // this response. It is null until a value is assigned.
            get
            {
                return this.payments;
            }

            // Only this assembly or a subclass can assign it.
            protected internal set { this.payments = value; }
        } // Payments

        #endregion
    } // class PaymentSearchResponse

} // namespace Bank.Online.Payments
