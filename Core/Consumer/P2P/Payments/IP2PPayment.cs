/*
 * Declares P2P payment views: a full payment with status, timestamps, recipient and funding
 * references, amount, dates, notes, a security question and answer and delivery details; a page of
 * payments with an End flag; a slimmer recipient-side payment; and a record of when terms were
 * accepted. The full and recipient payments share the "payment" data root and differ in
 * DefaultType.
 */
namespace Core.Consumer.P2P.Payments
{
   using Enterprise.Serialization;

   using System;
   using System.Xml.Serialization;
   using Core.Consumer.P2P.Recipients;
   using Core.Consumer.Accounts;

   #region Interfaces

   [DataRoot("payment", DefaultType = typeof(P2PPayment))]
   public interface IP2PPayment
   {
      string Id { get; }
      PaymentProcessingStatus Status { get; }
      /// <summary>
      /// Created is non-nullable while Modified and Cancelled are nullable, so only those two can
      /// be absent.
      /// </summary>
      DateTime Created { get; }
      DateTime? Modified { get; }
      DateTime? Cancelled { get; }

      IRecipientReference Recipient { get; }
      /// <summary>
      /// Uses the reference view from Core.Consumer.Accounts, so only id, nickname and account
      /// number are available here.
      /// </summary>
      IFinancialAccountReference FundingAccount { get; }
      decimal Amount { get; }
      /// <summary>
      /// Nullable, so a payment may leave unset which ScheduleDateType the RequestedDate refers to.
      /// </summary>
      ScheduleDateType? DateProvided { get; }
      DateTime? RequestedDate { get; }
      DateTime? SendOn { get; }
      DateTime? DeliverOn { get; }

      string Description { get; }
      string RecipientNote { get; }
      string SecurityQuestion { get; }
      string SecurityAnswer { get; }

      /// <summary>
      /// DeliveryMethod is a free string; the email and phone address fields sit beside it as
      /// separate strings.
      /// </summary>
      string DeliveryMethod { get; }
      string DeliveryAddressEmail { get; }
      string DeliveryAddressPhone { get; }
   } // interface IP2PPayment

   [DataRoot("payments", DefaultType = typeof(P2PPaymentPage))]
   public interface IP2PPaymentPage
   {
      bool? End { get; }
      IP2PPaymentCollection Payments { get; }
   } // interface IP2PPaymentPage

   /// <summary>
   /// Carries only id, status, amount and the schedule dates; recipient, funding account, notes,
   /// security and delivery fields are absent.
   /// </summary>
   [DataRoot("payment", DefaultType = typeof(P2PRecipientPayment))]
   public interface IP2PRecipientPayment
   {
      string Id { get; }
      PaymentProcessingStatus Status { get; }
      decimal Amount { get; }
      ScheduleDateType? DateProvided { get; }
      DateTime? RequestedDate { get; }
      DateTime? SendOn { get; }
      DateTime? DeliverOn { get; }
   } // interface IP2PRecipientPayment

   [DataRoot("terms_accepted", DefaultType = typeof(P2PTermsAccepted))]
   public interface IP2PTermsAccepted
   {
      /// <summary>
      /// Nullable, so null means no acceptance time is recorded.
      /// </summary>
      DateTime? Accepted { get; }
   } // interface IP2PTermsAccepted
   #endregion
} // namespace Core.Consumer.P2P.Payments
