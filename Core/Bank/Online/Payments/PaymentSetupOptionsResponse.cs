using Bank.Online.Accounts;
using Enterprise.Runtime.Serialization;
using Enterprise.Serialization;
using Enterprise.ServiceModel;
using System;

namespace Bank.Online.Payments
{
   //=======================================================================
   // Type: PaymentSetupOptionsResponse
   //
   /// <summary>
   /// Represents a response to a payment setup options operation.
   /// </summary>
   //=======================================================================
   [DataRoot("response")]
   public class PaymentSetupOptionsResponse : Ack
   {
      #region Fields 

      // Bank session reference.
      private string nonce;

      // Funding accounts.
      private BankAccountReferenceCollection fundingAccounts;

      #endregion

      #region Public Properties 

      /// <summary>
      /// Gets the bank session reference.
      /// </summary>
      //-------------------------------------------------------------------
      [DataProperty("nonce", DataSetType.Readable)]
      public string Nonce
      //-------------------------------------------------------------------
      {
         // Null until assigned. The value is kept as given, with no format or length check here.
         get { return this.nonce; }
         protected internal set { this.nonce = value; }
      } // Nonce

      /// <summary>
      /// Gets the funding accounts.
      /// </summary>
      //-------------------------------------------------------------------
      [DataProperty("funding_accounts", DataSetType.Readable)]
      public BankAccountReferenceCollection FundingAccounts
      //-------------------------------------------------------------------
      {
         // Returns the stored collection itself, so callers share it. It is null, not empty, if no
         // accounts were assigned.
         get { return this.fundingAccounts; }
         // Assignable only within this assembly or from a subclass, so public callers see the
         // options as read-only.
         protected internal set { this.fundingAccounts = value; }
      } // FundingAccounts

      #endregion
   } // class PaymentSetupOptionsResponse

} // namespace Bank.Online.Payments
