using Core.Anomalies;
using Core.Consumer.Accounts;
using Core.Consumer.P2P.Recipients;
using Enterprise.Serialization;
using System;
using System.Runtime.CompilerServices;

namespace Core.Consumer.P2P.Payments
{
    /// <summary>
    /// Represents HTTP result information about a failed operation.
    /// </summary>
    [DataRoot("anomaly")]
    public class P2PPaymentAnomaly : Anomaly, IP2PPayment
    {
        #region Constructors

        /// <summary>
        /// Initializes an instance of P2PPaymentAnomaly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public P2PPaymentAnomaly()
        {
        }

        #endregion Constructors

        #region IP2PPayment Members

        /// <summary>
        /// Gets or sets a value that uniquely identifies the object.
        /// </summary>
        string IP2PPayment.Id
        {
            // Implementing IP2PPayment lets this anomaly stand wherever a payment is expected, and
            // its members are reachable only through that interface. No getter here has a setter
            // or initializer, so every payment field reads as its type's default.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Gets or sets an indicator expressing how far the payment has progressed in the payment process.
        /// </summary>
        PaymentProcessingStatus IP2PPayment.Status
        {
            // Status is the enum's default (zero) value, not a stage the failed operation reached,
            // so check for the anomaly before trusting it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Gets or sets the date on which the payment was created.
        /// </summary>
        DateTime IP2PPayment.Created
        {
            // Created is DateTime.MinValue, never null, so date formatting or comparisons see that
            // value rather than a missing one.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Gets or sets the date on which the payment was last modified.
        /// </summary>
        Nullable<DateTime> IP2PPayment.Modified
        {
            // Modified and Cancelled, like every nullable date here, are always null.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Gets or sets the date on which the payment was cancelled.
        /// </summary>
        Nullable<DateTime> IP2PPayment.Cancelled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Gets or sets a value that uniquely identifies the recipient of the payment.
        /// </summary>
        IRecipientReference IP2PPayment.Recipient
        {
            // Recipient and FundingAccount are always null, and dereferencing them throws
            // NullReferenceException.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Gets or sets the financial account that supplied funding for the payment.
        /// </summary>
        IFinancialAccountReference IP2PPayment.FundingAccount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Gets or sets the amount to be sent.
        /// </summary>
        Decimal IP2PPayment.Amount
        {
            // Amount is always 0, so totals that include an anomaly add nothing rather than fail.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Gets or sets an indicator represent what the date of the payment represents.
        /// </summary>
        Nullable<ScheduleDateType> IP2PPayment.DateProvided
        {
            // DateProvided is always null, so no schedule type can be inferred from it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Gets or sets the date on which the payment was requested.
        /// </summary>
        Nullable<DateTime> IP2PPayment.RequestedDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Gets or sets the value of the date on which the payment should be sent.
        /// </summary>
        Nullable<DateTime> IP2PPayment.SendOn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Gets or sets the value of the earliest date on which the payment will be delivered.
        /// </summary>
        Nullable<DateTime> IP2PPayment.DeliverOn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Gets or sets a description of the payment.
        /// </summary>
        string IP2PPayment.Description
        {
            // Every string member from here down is always null, not empty.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Gets or sets a note to the recipient of the payment.
        /// </summary>
        string IP2PPayment.RecipientNote
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Gets or sets the security question to be answered in order to retrieve a transfer code.
        /// </summary>
        string IP2PPayment.SecurityQuestion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Gets or sets the answer to the security question set for this payment.
        /// </summary>
        string IP2PPayment.SecurityAnswer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Gets or sets the delivery method of the payment notification.
        /// </summary>
        string IP2PPayment.DeliveryMethod
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Gets or sets the e-mail address of the recipient of the payment.
        /// </summary>
        string IP2PPayment.DeliveryAddressEmail
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Gets or sets the phone number of the recipient of the payment.
        /// </summary>
        string IP2PPayment.DeliveryAddressPhone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        #endregion IP2PPayment Members
    }
}
