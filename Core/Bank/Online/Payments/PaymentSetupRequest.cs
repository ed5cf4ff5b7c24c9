using Bank.Online.Scheduling;
using Enterprise.Runtime.Serialization;
using Enterprise.Serialization;

namespace Bank.Online.Payments
{
    //=======================================================================
    // Type: PaymentSetupRequest
    //
    /// <summary>
    /// Represents a request to schedule a payment.
    /// </summary>
    //=======================================================================
    [DataRoot("request")]
    public class PaymentSetupRequest
    {
        #region Fields 

        // Bank session reference.
        private string nonce;

        // Face account identifier of the account from which the payment is
        // to be issued.
        private string fromAccount;

        // Face account identifier of the payee - i.e. the account to which
        // the payment is to be issued.
        private string payee;

        // Amount of the payment to be issued.
        private decimal? amount;

        // Payment memo.
        private string memo;

        // Schedule.
        private TaskScheduleRequest schedule;

        #endregion

        #region Public Properties 

        /// <summary>
        /// Gets or sets the bank session reference.
        /// </summary>
        //-------------------------------------------------------------------
        [DataProperty("nonce", DataSetType.Readable)]
        public string Nonce
        //-------------------------------------------------------------------
        {
            get { return this.nonce; }
            set { this.nonce = value; }
        } // Nonce

        /// <summary>
        /// Gets or sets the source account from which the transfer is to be made.
        /// </summary>
        //-------------------------------------------------------------------
        [DataAttribute("funding_account", DataSetType.Readable)]
        public string FundingAccount
        //-------------------------------------------------------------------
        {
            get { return this.fromAccount; }
            set { this.fromAccount = value; }
        } // FundingAccount

        /// <summary>
        /// Gets or sets the payee account to which the transfer is to be made.
        /// </summary>
        //-------------------------------------------------------------------
        [DataAttribute("payee", DataSetType.Readable)]
        public string Payee
        //-------------------------------------------------------------------
        {
            get { return this.payee; }
            set { this.payee = value; }
        } // Payee

        /// <summary>
        /// Gets or sets the amount of the transfer.
        /// </summary>
        //-------------------------------------------------------------------
        [DataAttribute("amount", DataSetType.Readable)]
        public decimal? Amount
        //-------------------------------------------------------------------
        {
            get { return this.amount; }
            set { this.amount = value; }
        } // Amount

        /// <summary>
        /// Gets or sets the memo for the payment.
        /// </summary>
        //-------------------------------------------------------------------
        [DataAttribute("memo", DataSetType.Readable)]
        public string Memo
        //-------------------------------------------------------------------
        {
            get { return this.memo; }
            set { this.memo = value; }
        } // Memo

        /// <summary>
        /// Gets or sets the schedule.
        /// </summary>
        //-------------------------------------------------------------------
        [DataProperty("schedule", DataSetType.Readable)]
        public TaskScheduleRequest Schedule
        //-------------------------------------------------------------------
        {
            get { return this.schedule; }
            set { this.schedule = value; }
        } // Schedule

        #endregion
    } // class PaymentSetupRequest

} // namespace Bank.Online.Payments
