using Enterprise;
using Enterprise.Runtime.Serialization;
using Enterprise.Serialization;
using Enterprise.ServiceModel;
using System;

namespace Bank.Online.Payments
{
    //=======================================================================
    // Type: PaymentUpdateRequest
    //
    /// <summary>
    /// Represents a request to update a payment.
    /// </summary>
    //=======================================================================
    [DataRoot("request")]
    public class PaymentUpdateRequest
    {
        #region Fields 

        // Payment Identifier.
        private string id;

        // Bank session identifier.
        private string nonce;

        // Maintenance Scope.
        private Enum<PaymentMaintenanceScope> scope;

        // Scheduled For.
        private DateTime? scheduledFor;
        
        // Amount.
        private decimal? amount;

        // Memo.
        private string memo;

        #endregion

        #region Public Properties 

        /// <summary>
        /// Gets or sets the payment identifier.
        /// </summary>
        //-------------------------------------------------------------------
        [DataAttribute("id", DataSetType.Readable)]
        public string Id
        //-------------------------------------------------------------------
        {
            get { return this.id; }
            set { this.id = value; }
        } // Id

        /// <summary>
        /// Gets or sets the bank session identifier.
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
        /// Gets or sets the scope of maintenance.
        /// </summary>
        //-------------------------------------------------------------------
        [DataAttribute("scope", DataSetType.Readable)]
        public Enum<PaymentMaintenanceScope> Scope
        //-------------------------------------------------------------------
        {
            get { return this.scope; }
            set { this.scope = value; }
        } // Scope

        /// <summary>
        /// Gets or sets the new payment date.
        /// </summary>
        //-------------------------------------------------------------------
        [DataProperty("scheduled_for", DataSetType.Readable)]
        public DateTime? ScheduledFor
        //-------------------------------------------------------------------
        {
            get { return this.scheduledFor; }
            set { this.scheduledFor = value; }
        } // ScheduledFor

        /// <summary>
        /// Gets or sets the payment amount.
        /// </summary>
        //-------------------------------------------------------------------
        [DataProperty("amount", DataSetType.Readable)]
        public decimal? Amount
        //-------------------------------------------------------------------
        {
            get { return this.amount; }
            set { this.amount = value; }
        } // Amount

        /// <summary>
        /// Gets or sets the payment memo.
        /// </summary>
        //-------------------------------------------------------------------
        [DataProperty("memo", DataSetType.Readable)]
        public string Memo
        //-------------------------------------------------------------------
        {
            get { return this.memo; }
            set { this.memo = value; }
        } // Memo

        #endregion
    } // class PaymentUpdateRequest

} // namespace Bank.Online.Payments
