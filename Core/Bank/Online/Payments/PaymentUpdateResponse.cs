using Enterprise.Runtime.Serialization;
using Enterprise.Serialization;
using Enterprise.ServiceModel;
using System;

namespace Bank.Online.Payments
{
    //=======================================================================
    // Type: PaymentUpdateResponse
    //
    /// <summary>
    /// Represents a response to a payment maintenance operation.
    /// </summary>
    //=======================================================================
    [DataRoot("response")]
    public class PaymentUpdateResponse : Ack
    {
        #region Fields 

        // Payment Schedule.
        private PaymentSchedule schedule;

        // Payment Occurrence.
        private PaymentOccurrence occurrence;

        #endregion

        #region Public Properties 

        /// <summary>
        /// Gets the <see cref="PaymentSchedule" />.
        /// </summary>
        //-------------------------------------------------------------------
        [DataProperty("schedule", DataSetType.Readable)]
        public PaymentSchedule Schedule
        //-------------------------------------------------------------------
        {
            // Holds the same two members as PaymentSetupResponse but no confirmation. Each may be
            // null if only one is assigned.
            get { return this.schedule; }
            // Only this assembly or a subclass can set it, so public callers treat the response as
            // read-only.
            protected internal set { this.schedule = value; }
        } // Schedule.

        /// <summary>
        /// Gets the <see cref="PaymentOccurrence" />.
        /// </summary>
        //-------------------------------------------------------------------
        [DataProperty("occurrence", DataSetType.Readable)]
        public PaymentOccurrence Occurrence
        //-------------------------------------------------------------------
        {
            // Returned as the stored instance, so callers share it with this response.
            get { return this.occurrence; }
            protected internal set { this.occurrence = value; }
        } // Occurrence.

        #endregion
    } // class PaymentUpdateResponse

} // namespace Bank.Online.Payments
