using Bank.Online.Scheduling;
using Enterprise;
using Enterprise.Runtime.Serialization;
using Enterprise.Serialization;
using System;

namespace Bank.Online.Payments
{
    //=======================================================================
    // Type: PaymentSearchRequest
    //
    /// <summary>
    /// Represents a request to search payments.
    /// </summary>
    //=======================================================================
    [DataRoot("request")]
    public class PaymentSearchRequest
    {
        #region Fields 

        // Search start date.
        private DateTime? fromdate;

        // Search end date.
        private DateTime? todate;

        // Search by state.
        private Enum<TaskOccurrenceState> state;

        #endregion

        #region Public Properties 

        /// <summary>
        /// Gets or sets the start date of the search.
        /// </summary>
        //-------------------------------------------------------------------
        [DataAttribute("from", DataSetType.Readable)]
        public DateTime? From
        //-------------------------------------------------------------------
        {
            get { return this.fromdate; }
            set { this.fromdate = value; }
        } // From

        /// <summary>
        /// Gets or sets the end date of the search.
        /// </summary>
        //-------------------------------------------------------------------
        [DataAttribute("thru", DataSetType.Readable)]
        public DateTime? Thru
        //-------------------------------------------------------------------
        {
            get { return this.todate; }
            set { this.todate = value; }
        } // Thru

        /// <summary>
        /// Gets or sets the task occurrrence state to filter by.
        /// </summary>
        //-------------------------------------------------------------------
        [DataAttribute("state", DataSetType.Readable)]
        public Enum<TaskOccurrenceState> State
        //-------------------------------------------------------------------
        {
            get { return this.state; }
            set { this.state = value; }
        } // State

        #endregion
    } // class PaymentSearchRequest

} // namespace Bank.Online.Payments
