using Core.Consumer.Accounts;
using Core.Consumer.P2P.Recipients;
using Enterprise.Serialization;
using System;
using System.Runtime.CompilerServices;

namespace Core.Consumer.P2P.Payments
{
    /// <summary>
    /// Represents an HTTP request to create a payment.
    /// </summary>
    [DataRoot("request")]
    public class P2PPaymentCreation
    {
        string recipientValue;
        string fundingAccountValue;
        Nullable<decimal> amountValue;
        Nullable<ScheduleDateType> dateProvidedValue;
        Nullable<DateTime> occursValue;
        string descriptionValue;
        string recipientNoteValue;
        string securityQuestionValue;
        string securityAnswerValue;

        /// <summary>
        /// Initializes an instance of P2PPaymentCreation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public P2PPaymentCreation()
        {
        }

        /// <summary>
        /// Gets or sets the recipient of the payment.
        /// </summary>
        [DataProperty("recipient", DataSetType.ReadWrite)]
        public string Recipient
        {
            get { return recipientValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { recipientValue = value; }
        }

        /// <summary>
        /// Gets or sets the funding account used to fund the payment.
        /// </summary>
        [DataProperty("funding_account", DataSetType.ReadWrite)]
        public string FundingAccount
        {
            get { return fundingAccountValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { fundingAccountValue = value; }
        }

        /// <summary>
        /// Gets or sets the amount of the payment.
        /// </summary>
        [DataProperty("amount", DataSetType.ReadWrite)]
        public Nullable<decimal> Amount
        {
            get { return amountValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { amountValue = value; }
        }

        /// <summary>
        /// Gets or sets an indicator characterizing the value provided for the payment date.
        /// </summary>
        [DataProperty("date_provided", DataSetType.ReadWrite)]
        public Nullable<ScheduleDateType> DateProvided
        {
            get { return dateProvidedValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { dateProvidedValue = value; }
        }

        /// <summary>
        /// Gets or sets the date on which the transfer of funds should coincide.
        /// </summary>
        [DataProperty("occurs", DataSetType.ReadWrite)]
        public Nullable<DateTime> Occurs
        {
            get { return occursValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { occursValue = value; }
        }

        /// <summary>
        /// Gets or sets the description of the payment.
        /// </summary>
        [DataProperty("description", DataSetType.ReadWrite)]
        public string Description
        {
            get { return descriptionValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { descriptionValue = value; }
        }

        /// <summary>
        /// Gets or sets a note from the sender to the recipient of the payment.
        /// </summary>
        [DataProperty("recipient_note", DataSetType.ReadWrite)]
        public string RecipientNote
        {
            get { return recipientNoteValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { recipientNoteValue = value; }
        }

        /// <summary>
        /// Gets or sets the security question to be answered in order to retrieve a transfer code.
        /// </summary>
        [DataProperty("security_question", DataSetType.ReadWrite)]
        public string SecurityQuestion
        {
            get { return securityQuestionValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { securityQuestionValue = value; }
        }

        /// <summary>
        /// Gets or sets the answer to the security question set for this payment.
        /// </summary>
        [DataProperty("security_answer", DataSetType.ReadWrite)]
        public string SecurityAnswer
        {
            get { return securityAnswerValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { securityAnswerValue = value; }
        }
    }
}
