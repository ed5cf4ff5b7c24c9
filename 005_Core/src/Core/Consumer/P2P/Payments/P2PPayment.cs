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
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the status of the payment.
        /// </summary>
        [DataProperty("status", DataSetType.ReadWrite)]
        public PaymentProcessingStatus Status
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the date on which the payment was created.
        /// </summary>
        [DataProperty("created", DataSetType.ReadWrite)]
        public DateTime Created
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the date on which the payment was modified.
        /// </summary>
        [DataProperty("modified", DataSetType.ReadWrite)]
        public Nullable<DateTime> Modified
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the date on which the payment was cancelled.
        /// </summary>
        [DataProperty("cancelled", DataSetType.ReadWrite)]
        public Nullable<DateTime> Cancelled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the recipient of the payment.
        /// </summary>
        [DataProperty("recipient", DataSetType.ReadWrite)]
        public IRecipientReference Recipient
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the funding account used to fund the payment.
        /// </summary>
        [DataProperty("funding_account", DataSetType.ReadWrite)]
        public IFinancialAccountReference FundingAccount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the amount of the payment.
        /// </summary>
        [DataProperty("amount", DataSetType.ReadWrite)]
        public Decimal Amount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets an indicator characterizing the value provided for the payment date.
        /// </summary>
        [DataProperty("date_provided", DataSetType.ReadWrite)]
        public Nullable<ScheduleDateType> DateProvided
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the date on which the payment was requested.
        /// </summary>
        [DataProperty("date_requested", DataSetType.ReadWrite)]
        public Nullable<DateTime> RequestedDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the date on which the payment should be sent.
        /// </summary>
        [DataProperty("send_on", DataSetType.ReadWrite)]
        public Nullable<DateTime> SendOn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the date on which the payment funds are delivered.
        /// </summary>
        [DataProperty("deliver_on", DataSetType.ReadWrite)]
        public Nullable<DateTime> DeliverOn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the description of the payment.
        /// </summary>
        [DataProperty("description", DataSetType.ReadWrite)]
        public string Description
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets a note from the sender to the recipient of the payment.
        /// </summary>
        [DataProperty("recipient_note", DataSetType.ReadWrite)]
        public string RecipientNote
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the security question to be answered in order to retrieve a transfer code.
        /// </summary>
        [DataProperty("security_question", DataSetType.ReadWrite)]
        public string SecurityQuestion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the answer to the security question set for this payment.
        /// </summary>
        [DataProperty("security_answer", DataSetType.ReadWrite)]
        public string SecurityAnswer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the delivery method of the payment notification.
        /// </summary>
        [DataProperty("delivery_method", DataSetType.ReadWrite)]
        public string DeliveryMethod
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the e-mail address of the recipient of the payment.
        /// </summary>
        [DataProperty("delivery_address_email", DataSetType.ReadWrite)]
        public string DeliveryAddressEmail
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the phone number of the recipient of the payment.
        /// </summary>
        [DataProperty("delivery_address_phone", DataSetType.ReadWrite)]
        public string DeliveryAddressPhone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
    }
}
