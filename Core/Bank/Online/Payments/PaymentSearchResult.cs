/*
 * Pairs one payment schedule with one of its occurrences as a single search hit, serialized under
 * the "detailed_payment" element; PaymentSearchCollection holds these and PaymentSearchResponse
 * returns that collection.
 */
using Enterprise.Runtime.Serialization;
using Enterprise.Serialization;

namespace Bank.Online.Payments
{
    //=======================================================================
    // Type: PaymentSearchResult
    //
    /// <summary>
    /// Represents a schedule and its related occurrence.
    /// </summary>
    //=======================================================================
    [DataRoot("detailed_payment")]
    public class PaymentSearchResult
    {
        #region Fields 

        // Schedule
        private PaymentSchedule schedule; 

        // Occurrence
        private PaymentOccurrence occurrence;

        #endregion

        #region Public Properties 

        /// <summary>
        /// Schedule
        /// </summary>
        //-------------------------------------------------------------------
        [DataProperty("schedule", DataSetType.Readable)]
        public PaymentSchedule Schedule
        //-------------------------------------------------------------------
        {
            // Returns the stored reference without building anything, so the value stays null
            // until something assigns it.
            get { return this.schedule; }
            // Protected internal means only this assembly or derived types can assign the
            // schedule, so outside callers can read a result but cannot change it.
            protected internal set { this.schedule = value; }
        } // Schedule

        /// <summary>
        /// Occurrence
        /// </summary>
        //-------------------------------------------------------------------
        [DataProperty("occurrence", DataSetType.Readable)]
        public PaymentOccurrence Occurrence
        //-------------------------------------------------------------------
        {
            // Follows the same pattern as Schedule, so an unassigned occurrence reads as null.
            get { return this.occurrence; }
            protected internal set { this.occurrence = value; }
        } // Occurrence

        #endregion
    } // class PaymentSearchResult

} // namespace Bank.Online.Payments
