using Core.Consumer.Accounts;
using Core.Consumer.P2P.Recipients;
using Enterprise.Serialization;
using System;
using System.Runtime.CompilerServices;

namespace Core.Consumer.P2P.Payments
{

    /// <summary>
    /// Represents an HTTP representation of a payment.
    /// </summary>
    [DataRoot()]
    public class P2PPayment : IP2PPayment
    {
        string idValue;
        PaymentProcessingStatus statusValue;
        DateTime createdValue;
        Nullable<DateTime> modifiedValue;
        Nullable<DateTime> cancelledValue;
        IRecipientReference recipientValue;
        IFinancialAccountReference fundingAccountValue;
        Decimal amountValue;
        Nullable<ScheduleDateType> dateProvidedValue;
        Nullable<DateTime> requestedDateValue;
        Nullable<DateTime> sendOnValue;
        Nullable<DateTime> deliverOnValue;
        string descriptionValue;
        string recipientNoteValue;
        string securityQuestionValue;
        string securityAnswerValue;
        string deliveryMethodValue;
        string deliveryAddressEmailValue;
        string deliveryAddressPhoneValue;

        /// <summary>
        /// Initializes an instance of P2PPayment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public P2PPayment()
        {
        }

        /// <summary>
        /// Gets or sets an identifier that uniquely identifies the representation.
        /// </summary>
        [DataProperty("id", DataSetType.ReadWrite)]
        public string Id
        {
            get { return idValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { idValue = value; }
        }

        /// <summary>
        /// Gets or sets the status of the payment.
        /// </summary>
        [DataProperty("status", DataSetType.ReadWrite)]
        public PaymentProcessingStatus Status
        {
            get { return statusValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { statusValue = value; }
        }

        /// <summary>
        /// Gets or sets the date on which the payment was created.
        /// </summary>
        [DataProperty("created", DataSetType.ReadWrite)]
        public DateTime Created
        {
            get { return createdValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { createdValue = value; }
        }

        /// <summary>
        /// Gets or sets the date on which the payment was modified.
        /// </summary>
        [DataProperty("modified", DataSetType.ReadWrite)]
        public Nullable<DateTime> Modified
        {
            get { return modifiedValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { modifiedValue = value; }
        }

        /// <summary>
        /// Gets or sets the date on which the payment was cancelled.
        /// </summary>
        [DataProperty("cancelled", DataSetType.ReadWrite)]
        public Nullable<DateTime> Cancelled
        {
            get { return cancelledValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { cancelledValue = value; }
        }

        /// <summary>
        /// Gets or sets the recipient of the payment.
        /// </summary>
        [DataProperty("recipient", DataSetType.ReadWrite)]
        public IRecipientReference Recipient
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
        public IFinancialAccountReference FundingAccount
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
        public Decimal Amount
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
        /// Gets or sets the date on which the payment was requested.
        /// </summary>
        [DataProperty("date_requested", DataSetType.ReadWrite)]
        public Nullable<DateTime> RequestedDate
        {
            get { return requestedDateValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { requestedDateValue = value; }
        }

        /// <summary>
        /// Gets or sets the date on which the payment should be sent.
        /// </summary>
        [DataProperty("send_on", DataSetType.ReadWrite)]
        public Nullable<DateTime> SendOn
        {
            get { return sendOnValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { sendOnValue = value; }
        }

        /// <summary>
        /// Gets or sets the date on which the payment funds are delivered.
        /// </summary>
        [DataProperty("deliver_on", DataSetType.ReadWrite)]
        public Nullable<DateTime> DeliverOn
        {
            get { return deliverOnValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { deliverOnValue = value; }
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

        /// <summary>
        /// Gets or sets the delivery method of the payment notification.
        /// </summary>
        [DataProperty("delivery_method", DataSetType.ReadWrite)]
        public string DeliveryMethod
        {
            get { return deliveryMethodValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { deliveryMethodValue = value; }
        }

        /// <summary>
        /// Gets or sets the e-mail address of the recipient of the payment.
        /// </summary>
        [DataProperty("delivery_address_email", DataSetType.ReadWrite)]
        public string DeliveryAddressEmail
        {
            get { return deliveryAddressEmailValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { deliveryAddressEmailValue = value; }
        }

        /// <summary>
        /// Gets or sets the phone number of the recipient of the payment.
        /// </summary>
        [DataProperty("delivery_address_phone", DataSetType.ReadWrite)]
        public string DeliveryAddressPhone
        {
            get { return deliveryAddressPhoneValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { deliveryAddressPhoneValue = value; }
        }
    }
}
