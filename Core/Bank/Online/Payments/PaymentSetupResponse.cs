using Enterprise.Runtime.Serialization;
using Enterprise.Serialization;
using Enterprise.ServiceModel;

namespace Bank.Online.Payments
{
    //=======================================================================
    // Type: PaymentSetupResponse
    //
    /// <summary>
    /// Represents a response to a payment occurrence setup operation.
    /// </summary>
    //=======================================================================
    [DataRoot("response")]
   public class PaymentSetupResponse : Ack
   {
        #region Fields 

        // An object used to look up and track the payment's progress
        // through the workflow.
        private string confirmation;

        // Payment schedule.
        private PaymentSchedule schedule;

        // Payment occurrence.
        private PaymentOccurrence occurrence;

        #endregion

        #region Public Properties 

        /// <summary>
        /// Gets a confirmation number to uniquely identify this schedule.
        /// </summary>
        //-------------------------------------------------------------------
        [DataAttribute("confirmation", DataSetType.Readable)]
        public string Confirmation
        //-------------------------------------------------------------------
        {
            // Null until assigned. Nothing here ties it to Schedule.Id, so the two values are set
            // and read separately.
            get { return this.confirmation; }
            // Protected internal setters let only this assembly or a subclass build the response.
            // Public callers only read it.
            protected internal set { this.confirmation = value; }
        } // Confirmation.

        /// <summary>
        /// Gets the <see cref="PaymentSchedule" />.
        /// </summary>
        //-------------------------------------------------------------------
        [DataProperty("schedule", DataSetType.Readable)]
        public PaymentSchedule Schedule
        //-------------------------------------------------------------------
        {
            // Schedule and occurrence are separate references and may each be null. Code that
            // reads one should not assume the other is present.
            get { return this.schedule; }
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
            // The occurrence returned is the stored instance, not a copy.
            get { return this.occurrence; }
            protected internal set { this.occurrence = value; }
        } // Occurrence.

        #endregion
    } // PaymentSetupResponse

} // namespace Bank.Online.Payments
