/*
 * Declares three account views: the full account, which is also a dictionary of named components;
 * a short reference carrying only id, nickname and number; and a summary pairing a snapshot string
 * with an account collection. The full account and the reference share the "account" data root and
 * differ only in DefaultType.
 */
namespace Core.Consumer.Accounts
{
   using System;
   using System.Collections;
   using System.Collections.Generic;
   using System.Net.Http;

   using Core.Consumer.Accounts.Components;

   using Enterprise.Serialization;

   #region Interfaces

   /// <summary>
   /// Besides its fixed properties, the account acts as a string-keyed map of
   /// IFinancialAccountComponent, so components are added, looked up and removed through the
   /// IDictionary members.
   /// </summary>
   [DataRoot("account", DefaultType = typeof(FinancialAccount))]
   public interface IFinancialAccount
      : IDictionary<string, IFinancialAccountComponent>
   {
      string Id { get; }
      string Snapshot { get; }
      string Nickname { get; }
      string AccountNumber { get; }
      string RoutingNumber { get; }
      /// <summary>
      /// Nullable, so an account without a position carries null rather than zero.
      /// </summary>
      int? SortOrder { get; }
      DateTime? Opened { get; }
      ServiceCodes Services { get; }
      /// <summary>
      /// HiddenFrom uses the same ServiceCodes type as Services, so the two can be compared code
      /// for code.
      /// </summary>
      ServiceCodes HiddenFrom { get; }

      ProductType Product { get; }
      ProductCategory Category { get; }
      AccountBalance Balance { get; }
      HostingInstitution Institution { get; }
      RelatedAddresses Addresses { get; }
      Core.Consumer.Transactions.TransactionLimits Limits { get; }
      StatementSettings Statements { get; }

      AssetInterestEarned InterestEarned { get; }
      LiabilityInterestCharged InterestCharged { get; }
      PaymentSchedule Payments { get; }
      Collateral Collateral { get; }
      DepositMaturity Maturity { get; }
   }

   /// <summary>
   /// Holds only the three identifying strings; IP2PPayment uses this view for its funding account.
   /// </summary>
   [DataRoot("account", DefaultType = typeof(FinancialAccountReference))]
   public interface IFinancialAccountReference
   {
      string Id { get; }
      string Nickname { get; }
      string AccountNumber { get; }
   }

   /// <summary>
   /// Snapshot also appears on each full account, alongside the Accounts collection here.
   /// </summary>
   [DataRoot("summary", DefaultType = typeof(FinancialAccountSummary))]
   public interface IFinancialAccountSummary
   {
      string Snapshot { get; }
      IFinancialAccountCollection Accounts { get; }
   }

   #endregion
} // namespace Core.Consumer.Accounts
