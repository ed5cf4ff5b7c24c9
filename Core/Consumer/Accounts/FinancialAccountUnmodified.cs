using Core.Consumer.Accounts.Components;
using Core.Consumer.Transactions;
using Enterprise.Serialization;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Core.Consumer.Accounts
{
	/// <summary>
	/// Represents a modified set of an account's information, where some properties have intentionally not been serialized.
	/// </summary>
	[DataRoot("not_modified")]
	public partial class FinancialAccountUnmodified : IFinancialAccount
	{
		private IFinancialAccount _cachedAccount = null;
		private string _nickname = null;
		private AccountBalance _balance = null;
		private Dictionary<string, object> _overflow;

		/// <summary>
		/// Initializes a new instance of the <see cref="FinancialAccountUnmodified"/> class.
		/// </summary>
		public FinancialAccountUnmodified() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="FinancialAccountUnmodified"/> class.
		/// </summary>
		/// <param name="cached">A full representation of the account, where properties that were not returned are filled in from the cache.</param>
		public FinancialAccountUnmodified(IFinancialAccount cached) { }

		/// <summary>
		/// The full representation of the account, filled with cached data.
		/// </summary>
		public IFinancialAccount Cached { get { return _cachedAccount; } set { _cachedAccount = value; } }

		/// <summary>
		/// Sets the account identifier. <seealso cref="IFinancialAccount.Id"/>
		/// </summary>
		[DataProperty("id", DataSetType.Outgoing, DataSetType.Xml)]
		public string Id { get; set; }

		/// <summary>
		/// Sets the account balance. <seealso cref="IFinancialAccount.Balance"/>
		/// </summary>
		[DataProperty("balance", DataSetType.Outgoing, DataSetType.Xml)]
		public AccountBalance Balance { get { return _balance; } set { _balance = value; } }

		/// <summary>
		/// A dynamic collection of the properties that were deserialized but not included in this class.
		/// </summary>
		public IDictionary<string, object> AdditionalProperties { get; }

		public string Snapshot { get; }

		/// <summary>
		/// The account nickname, label, or description. <seealso cref="IFinancialAccount.Nickname"/>
		/// </summary>
		public string Nickname { get; }

		/// <summary>
		/// Represents <see cref="IFinancialAccount.AccountNumber"/>. Only populated when the account is owned by the current member.
		/// </summary>
		public string AccountNumber { get; }

		/// <summary>
		/// Represents the ACH routing number of the account, when applicable. <seealso cref="IFinancialAccount.RoutingNumber"/>. Only populated when the account is owned by the current member.
		/// </summary>
		public string RoutingNumber { get; }

		/// <summary>
		/// An integer representing the preferred order for displaying this account. Largely defunct. <seealso cref="IFinancialAccount.SortOrder"/>
		/// </summary>
		public int? SortOrder { get; }

		/// <summary>
		/// When the account was opened. <seealso cref="IFinancialAccount.Opened"/>. Only populated when the account is owned by the current member.
		/// </summary>
		public DateTime? Opened { get; }

		/// <summary>
		/// These serve several purposes. <seealso cref="IFinancialAccount.Services"/>
		/// </summary>
		public ServiceCodes Services { get; }

		/// <summary>
		/// <seealso cref="IFinancialAccount.HiddenFrom"/>
		/// </summary>
		public ServiceCodes HiddenFrom { get; }

		/// <summary>
		/// Product designation information to identify the account type. <seealso cref="IFinancialAccount.Product"/>
		/// </summary>
		public ProductType Product { get; }

		/// <summary>
		/// Categorization role for the account. <seealso cref="IFinancialAccount.Category"/>
		/// </summary>
		public ProductCategory Category { get; }

		/// <summary>
		/// Depository institution information. <seealso cref="IFinancialAccount.Institution"/>
		/// </summary>
		public HostingInstitution Institution { get; }

		/// <summary>
		/// Bank or ATM addresses related to the account. <seealso cref="IFinancialAccount.Addresses"/>
		/// </summary>
		public RelatedAddresses Addresses { get; }

		/// <summary>
		/// <seealso cref="IFinancialAccount.Limits"/>
		/// </summary>
		public TransactionLimits Limits { get; }

		/// <summary>
		/// <seealso cref="IFinancialAccount.Statements"/>
		/// </summary>
		public StatementSettings Statements { get; }

		/// <summary>
		/// <seealso cref="IFinancialAccount.InterestEarned"/>
		/// </summary>
		public AssetInterestEarned InterestEarned { get; }

		/// <summary>
		/// <seealso cref="IFinancialAccount.InterestCharged"/>
		/// </summary>
		public LiabilityInterestCharged InterestCharged { get; }

		/// <summary>
		/// Payment and statement information related to a loan, line of credit, or credit card. <seealso cref="IFinancialAccount.Payments"/>
		/// </summary>
		public PaymentSchedule Payments { get; }

		/// <summary>
		/// A certificate, note, or other good representing secured value. <seealso cref="IFinancialAccount.Collateral"/>
		/// </summary>
		public Collateral Collateral { get; }

		/// <summary>
		/// <seealso cref="IFinancialAccount.Maturity"/>
		/// </summary>
		public DepositMaturity Maturity { get; }

		/// <summary>
		/// Sets a component value by it's key/name.
		/// </summary>
		/// <param name="key">The property name.</param>
		/// <returns>The component's value.</returns>
		public IFinancialAccountComponent this[string key] { set { } }

		/// <summary>
		/// Gets the collection of component names marked for serialization.
		/// </summary>
		public ICollection<string> Keys { get; }

		/// <summary>
		/// Gets the collection of component values marked for serialization.
		/// </summary>
		public ICollection<IFinancialAccountComponent> Values { get; }

		/// <summary>
		/// Gets the number of marked components.
		/// </summary>
		public int Count { get; }

		/// <summary>
		/// Indicates whether the components are read-only. This is a value returned from a collection.
		/// </summary>
		public bool IsReadOnly { get; }

		/// <summary>
		/// Adds a component value by it's key/name.
		/// </summary>
		/// <param name="key">The property name.</param>
		/// <param name="value">The component's value.</param>
		public void Add(string key, IFinancialAccountComponent value) { }

		/// <summary>
		/// Adds a component value as a key-value pair.
		/// </summary>
		/// <param name="item">The property name/value pair.</param>
		public void Add(KeyValuePair<string, IFinancialAccountComponent> item) { }

		/// <summary>
		/// Clears the collection of marked components.
		/// </summary>
		public void Clear() { }

		/// <summary>
		/// Copies the marked components to another collection.
		/// </summary>
		/// <param name="array">The target collection.</param>
		/// <param name="arrayIndex">The target collection index.</param>
		public void CopyTo(KeyValuePair<string, IFinancialAccountComponent>[] array, int arrayIndex) { }
	}
}
