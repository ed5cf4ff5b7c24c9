/*
 * Declares plain data holders for Western Union money transfer exchanges: a receive transfer
 * record, the request and response for receiving money, the receive profile, removing a card
 * membership, the sender profile, send inquiries and the send money response. Every property is a
 * bare get/set over a private backing field, with no validation, defaults or derived values, so
 * whatever a caller or the Enterprise.Serialization layer assigns is kept unchanged. Scalars carry
 * DataAttribute with a key and DataSetType.Input, while nested objects and collections carry
 * DataProperty with Input and Output. The string in each attribute, not the C# property name, is
 * the serialized key. ReceiveMoneyTransfer extends MoneyTransfer and has no DataRoot; it is
 * carried inside ReceiveMoneyTransferResponse under "money_transfer", whereas the other classes
 * are roots named "request" or "response".
 */
using Bank.Online.Accounts;
using Bank.Online.Contacts;
using Bank.Online.Security;
using Bank.Online.WesternUnion;
using Enterprise.Serialization;

namespace Bank.Online.WesternUnion
{
	/// <summary>
	///		The requested receive money transfer.
	/// </summary>
	public class ReceiveMoneyTransfer : MoneyTransfer
	{
		#region Private Fields

		/// <summary>
		/// Reference-typed fields start as null and the decimal? fields start as null, so an unset
		/// value stays distinct from zero; nothing in this class fills them in.
		/// </summary>
		private string mtcn;
		private Person sender;
		private User receiver;
		private BankAccountReference account;
		private CurrencyDetail currency;
		/// <summary>
		/// The four amounts are nullable, so a value absent from the input stays null rather than
		/// becoming 0; no relation among amount, exchange rate, principal and gross amount is
		/// computed or checked here.
		/// </summary>
		private decimal? amount;
		private decimal? exchangeRate;
		private decimal? principalAmount;
		private decimal? grossAmount;
		private string message;

		#endregion

		#region Public Properties

		/// <summary>
		/// Serialized under "mtcn", the same key ReceiveMoneyTransferRequest uses for its MTCN.
		/// </summary>
		[DataAttribute("mtcn", DataSetType.Input)]
		public string MTCN
		{
			get { return this.mtcn; }
			set { this.mtcn = value; }
		}

		/// <summary>
		/// Sender is a Person while Receiver is a User; both are nested objects, which is why they
		/// use DataProperty with Input and Output rather than DataAttribute.
		/// </summary>
		[DataProperty("sender", DataSetType.Input, DataSetType.Output)]
		public Person Sender
		{
			get { return this.sender; }
			set { this.sender = value; }
		}

		[DataProperty("receiver", DataSetType.Input, DataSetType.Output)]
		public User Receiver
		{
			get { return this.receiver; }
			set { this.receiver = value; }
		}

		[DataProperty("account", DataSetType.Input, DataSetType.Output)]
		public BankAccountReference Account
		{
			get { return this.account; }
			set { this.account = value; }
		}

		[DataProperty("currency", DataSetType.Input, DataSetType.Output)]
		public CurrencyDetail Currency
		{
			get { return this.currency; }
			set { this.currency = value; }
		}

		[DataAttribute("amount", DataSetType.Input)]
		public decimal? Amount
		{
			get { return this.amount; }
			set { this.amount = value; }
		}

		/// <summary>
		/// The key uses underscores while the property is PascalCase; renaming the property leaves
		/// the serialized name alone, and editing the string changes it.
		/// </summary>
		[DataAttribute("exchange_rate", DataSetType.Input)]
		public decimal? ExchangeRate
		{
			get { return this.exchangeRate; }
			set { this.exchangeRate = value; }
		}

		[DataAttribute("principal_amount", DataSetType.Input)]
		public decimal? PrincipalAmount
		{
			get { return this.principalAmount; }
			set { this.principalAmount = value; }
		}

		[DataAttribute("gross_amount", DataSetType.Input)]
		public decimal? GrossAmount
		{
			get { return this.grossAmount; }
			set { this.grossAmount = value; }
		}

		[DataAttribute("message", DataSetType.Input)]
		public string Message
		{
			get { return this.message; }
			set { this.message = value; }
		}

		#endregion
	}

	/// <summary>
	///		The request to receive a money transfer.
	/// </summary>
	[DataRoot("request")]
	public class ReceiveMoneyTransferRequest
	{
		#region Private Fields

		/// <summary>
		/// Unlike ReceiveMoneyTransfer, amount and toAccount here are non-nullable, so a missing
		/// value reads as 0 and cannot be told apart from an explicit zero.
		/// </summary>
		private string nonce;
		private string mtcn;
		private decimal amount;
		/// <summary>
		/// The destination account is a bare int here, whereas ReceiveMoneyTransfer refers to its
		/// account through a BankAccountReference object.
		/// </summary>
		private int toAccount;
		/// <summary>
		/// The receiving address is also just a string, serialized under "to_address".
		/// </summary>
		private string toAddress;

		#endregion

		#region Public Properties

		/// <summary>
		///		A value indicating the nonce of the request.
		/// </summary>
		[DataAttribute("nonce", DataSetType.Input)]
		public string Nonce
		{
			get { return this.nonce; }
			set { this.nonce = value; }
		}

		/// <summary>
		///		A value indicating the MTCN of the request.
		/// </summary>
		[DataAttribute("mtcn", DataSetType.Input)]
		public string MTCN
		{
			get { return this.mtcn; }
			set { this.mtcn = value; }
		}

		/// <summary>
		///		A value indicating the amount of the request.
		/// </summary>
		[DataAttribute("amount", DataSetType.Input)]
		public decimal Amount
		{
			get { return this.amount; }
			set { this.amount = value; }
		}

		/// <summary>
		///		A value indicating the account of the request.
		/// </summary>
		[DataAttribute("to_account", DataSetType.Input)]
		public int ToAccount
		{
			get { return this.toAccount; }
			set { this.toAccount = value; }
		}

		/// <summary>
		///		A value indicating the receiving address of the request.
		/// </summary>
		[DataAttribute("to_address", DataSetType.Input)]
		public string ToAddress
		{
			get { return this.toAddress; }
			set { this.toAddress = value; }
		}

		#endregion
	}

	/// <summary>
	///		The receive money transfer response.
	/// </summary>
	[DataRoot("response")]
	public class ReceiveMoneyTransferResponse : ProtectedSystemResponse
	{
		#region Private Fields

		/// <summary>
		/// A nonce travels on this response as well as on the request, both under the key "nonce".
		/// </summary>
		private string nonce;
		private BankAccountReferenceCollection accounts;
		/// <summary>
		/// Held as a ContactInformationCollection, while ReceiveProfileResponse keeps a
		/// ContactPointCollection under the same "addresses" key, so the two responses do not share
		/// one address type.
		/// </summary>
		private ContactInformationCollection eligibleAddresses;
		private PostalAddress primaryAddress;
		private ReceiveMoneyTransfer transfer;
		/// <summary>
		/// A plain bool, so it reads false unless the input or a caller sets it.
		/// </summary>
		private bool isReceiveLocked;

		#endregion

		#region Public Properties

		[DataAttribute("nonce", DataSetType.Input)]
		public string Nonce
		{
			get { return this.nonce; }
			set { this.nonce = value; }
		}

		[DataProperty("accounts", DataSetType.Input, DataSetType.Output)]
		public BankAccountReferenceCollection Accounts
		{
			get { return this.accounts; }
			set { this.accounts = value; }
		}

		[DataProperty("addresses", DataSetType.Input, DataSetType.Output)]
		public ContactInformationCollection EligibleAddresses
		{
			get { return this.eligibleAddresses; }
			set { this.eligibleAddresses = value; }
		}

		[DataProperty("address", DataSetType.Input, DataSetType.Output)]
		public PostalAddress PrimaryAddress
		{
			get { return this.primaryAddress; }
			set { this.primaryAddress = value; }
		}

		/// <summary>
		/// The nested transfer is the ReceiveMoneyTransfer defined above, serialized under
		/// "money_transfer".
		/// </summary>
		[DataProperty("money_transfer", DataSetType.Input, DataSetType.Output)]
		public ReceiveMoneyTransfer Transfer
		{
			get { return this.transfer; }
			set { this.transfer = value; }
		}

		[DataAttribute("is_receive_locked", DataSetType.Input)]
		public bool IsReceiveLocked
		{
			get { return this.isReceiveLocked; }
			set { this.isReceiveLocked = value; }
		}

		#endregion
	}

	/// <summary>
	///		The receive profile response.
	/// </summary>
	[DataRoot("response")]
	public class ReceiveProfileResponse : ProtectedSystemResponse
	{
		#region Private Fields

		/// <summary>
		/// Carries the same accounts, addresses, primary address and lock flag as
		/// ReceiveMoneyTransferResponse, but no nonce and no transfer; instead it holds a
		/// ReceiveMoneySetup.
		/// </summary>
		private BankAccountReferenceCollection accounts;
		private ContactPointCollection eligibleAddresses;
		private PostalAddress primaryAddress;
		private bool isReceiveLocked;
		private ReceiveMoneySetup state;

		#endregion

		#region Public Properties

		[DataProperty("accounts", DataSetType.Input, DataSetType.Output)]
		public BankAccountReferenceCollection Accounts
		{
			get { return this.accounts; }
			set { this.accounts = value; }
		}

		[DataProperty("addresses", DataSetType.Input, DataSetType.Output)]
		public ContactPointCollection EligibleAddresses
		{
			get { return this.eligibleAddresses; }
			set { this.eligibleAddresses = value; }
		}

		[DataProperty("address", DataSetType.Input, DataSetType.Output)]
		public PostalAddress PrimaryAddress
		{
			get { return this.primaryAddress; }
			set { this.primaryAddress = value; }
		}

		[DataAttribute("is_receive_locked", DataSetType.Input)]
		public bool IsReceiveLocked
		{
			get { return this.isReceiveLocked; }
			set { this.isReceiveLocked = value; }
		}

		/// <summary>
		/// Although named State, the value is serialized under "transfer_state".
		/// </summary>
		[DataProperty("transfer_state", DataSetType.Input, DataSetType.Output)]
		public ReceiveMoneySetup State
		{
			get { return this.state; }
			set { this.state = value; }
		}

		#endregion
	}

	/// <summary>
	///		The remove membership request.
	/// </summary>
	[DataRoot("request")]
	public class RemoveMembershipRequest
	{
		#region Private Fields

		/// <summary>
		/// Both values are strings; the membership is identified only by this text, not by a
		/// CardMembership object.
		/// </summary>
		private string nonce;
		private string membership;

		#endregion

		#region Public Properties

		/// <summary>
		/// This nonce is marked with DataProperty and both Input and Output, while every other
		/// nonce property in this file uses DataAttribute with Input only.
		/// </summary>
		[DataProperty("nonce", DataSetType.Input, DataSetType.Output)]
		public string Nonce
		{
			get { return this.nonce; }
			set { this.nonce = value; }
		}

		[DataAttribute("membership", DataSetType.Input)]
		public string Membership
		{
			get { return this.membership; }
			set { this.membership = value; }
		}

		#endregion
	}

	/// <summary>
	///		The remove membership response.
	/// </summary>
	[DataRoot("response")]
	public class RemoveMembershipResponse : ProtectedSystemResponse
	{
		#region Private Fields

		/// <summary>
		/// The response returns the removed membership as a CardMembership object under
		/// "removed_membership", whereas the request names it only by a string.
		/// </summary>
		private CardMembership cardMembership;

		#endregion

		#region Public Properties

		[DataProperty("removed_membership", DataSetType.Input, DataSetType.Output)]
		public CardMembership CardMembership
		{
			get { return this.cardMembership; }
			set { this.cardMembership = value; }
		}

		#endregion
	}

	/// <summary>
	///		The response after inquiring for WU sender profile.
	/// </summary>
	[DataRoot("response")]
	public class SenderProfileResponse : ProtectedSystemResponse
	{
		#region Private Fields

		/// <summary>
		/// Countries, memberships and recent receivers are all collections, each null until
		/// assigned, so a consumer sees an absent collection differently from an empty one.
		/// </summary>
		private DestinationRegionCollection countries;
		private CardMembershipCollection memberships;
		private PersonCollection recentReceivers;

		#endregion

		#region Public Properties

		[DataProperty("countries", DataSetType.Input, DataSetType.Output)]
		public DestinationRegionCollection Countries
		{
			get { return this.countries; }
			set { this.countries = value; }
		}

		[DataProperty("memberships", DataSetType.Input, DataSetType.Output)]
		public CardMembershipCollection Memberships
		{
			get { return this.memberships; }
			set { this.memberships = value; }
		}

		/// <summary>
		/// Recent receivers are Person objects, the same type ReceiveMoneyTransfer uses for its
		/// sender.
		/// </summary>
		[DataProperty("recent_receivers", DataSetType.Input, DataSetType.Output)]
		public PersonCollection RecentReceivers
		{
			get { return this.recentReceivers; }
			set { this.recentReceivers = value; }
		}

		#endregion
	}

	/// <summary>
	///		The request to send an inquiry message.
	/// </summary>
	[DataRoot("request")]
	public class SendInquiryRequest
	{
		#region Private Fields

		/// <summary>
		/// Receiver and membership are plain strings here, not the Person or CardMembership objects
		/// the responses carry.
		/// </summary>
		private string receiver;
		private string membership;
		/// <summary>
		/// Nullable, unlike ReceiveMoneyTransferRequest.ToAccount, so an inquiry can leave the
		/// originating account unset; it is serialized under "account", and FromAddress under
		/// "address", without the "from" prefix.
		/// </summary>
		private int? fromAccount;
		private string fromAddress;
		private string contactPhone;
		private string currency;
		/// <summary>
		/// Amount is nullable, so an inquiry may omit it; AmountCurrency is a separate value of
		/// type CurrencySource, serialized under "amount_currency".
		/// </summary>
		private decimal? amount;
		private CurrencySource amountCurrency;
		/// <summary>
		/// Promotion code and service offering are free strings; SendInquiryResponse returns a
		/// ServiceOfferingCollection.
		/// </summary>
		private string promotionCode;
		private string serviceOffering;
		/// <summary>
		/// Question and answer are sent as plain strings, and SendInquiryResponse reports back a
		/// QuestionAvailability.
		/// </summary>
		private string question;
		private string answer;

		#endregion

		#region Public Properties

		/// <summary>
		///		A value indicating the name of the receiver.
		/// </summary>
		[DataAttribute("receiver", DataSetType.Input)]
		public string Receiver
		{
			get { return this.receiver; }
			set { this.receiver = value; }
		}

		/// <summary>
		///		The membership number.
		/// </summary>
		[DataAttribute("membership", DataSetType.Input)]
		public string Membership
		{
			get { return this.membership; }
			set { this.membership = value; }
		}

		/// <summary>
		///		A value indicating the originating account.
		/// </summary>
		[DataAttribute("account", DataSetType.Input)]
		public int? FromAccount
		{
			get { return this.fromAccount; }
			set { this.fromAccount = value; }
		}

		/// <summary>
		///		A value indicating the originating address.
		/// </summary>
		[DataAttribute("address", DataSetType.Input)]
		public string FromAddress
		{
			get { return this.fromAddress; }
			set { this.fromAddress = value; }
		}

		/// <summary>
		///		A value indicating the contact phone.
		/// </summary>
		[DataAttribute("phone", DataSetType.Input)]
		public string ContactPhone
		{
			get { return this.contactPhone; }
			set { this.contactPhone = value; }
		}

		/// <summary>
		///		A value indicating the currency.
		/// </summary>
		[DataAttribute("currency", DataSetType.Input)]
		public string Currency
		{
			get { return this.currency; }
			set { this.currency = value; }
		}

		/// <summary>
		///		A value indicating the amount.
		/// </summary>
		[DataAttribute("amount", DataSetType.Input)]
		public decimal? Amount
		{
			get { return this.amount; }
			set { this.amount = value; }
		}

		/// <summary>
		///		A value indicating the currency source.
		/// </summary>
		[DataAttribute("amount_currency", DataSetType.Input)]
		public CurrencySource AmountCurrency
		{
			get { return this.amountCurrency; }
			set { this.amountCurrency = value; }
		}

		/// <summary>
		///		A value indicating the promotion code.
		/// </summary>
		[DataAttribute("promotion_code", DataSetType.Input)]
		public string PromotionCode
		{
			get { return this.promotionCode; }
			set { this.promotionCode = value; }
		}

		/// <summary>
		///		A value indicating the service offering.
		/// </summary>
		[DataAttribute("service_offering", DataSetType.Input)]
		public string ServiceOffering
		{
			get { return this.serviceOffering; }
			set { this.serviceOffering = value; }
		}

		/// <summary>
		///		A value indicating the question.
		/// </summary>
		[DataAttribute("question", DataSetType.Input)]
		public string Question
		{
			get { return this.question; }
			set { this.question = value; }
		}

		/// <summary>
		///		A value indicating the answer.
		/// </summary>
		[DataAttribute("answer", DataSetType.Input)]
		public string Answer
		{
			get { return this.answer; }
			set { this.answer = value; }
		}

		#endregion
	}

	/// <summary>
	///		The inquire send response.
	/// </summary>
	[DataRoot("response")]
	public class SendInquiryResponse : ProtectedSystemResponse
	{
		#region Private Fields

		/// <summary>
		/// QuestionAvailability uses DataAttribute like a scalar, while ServiceOfferings, a
		/// collection, uses DataProperty, following the scalar versus nested split used across the
		/// file.
		/// </summary>
		private QuestionAvailability questionAvailability;
		private ServiceOfferingCollection serviceOfferings;

		#endregion

		#region Public Properties

		[DataAttribute("question_availability", DataSetType.Input)]
		public QuestionAvailability QuestionAvailability
		{
			get { return this.questionAvailability; }
			set { this.questionAvailability = value; }
		}

		[DataProperty("service_offerings", DataSetType.Input, DataSetType.Output)]
		public ServiceOfferingCollection ServiceOfferings
		{
			get { return this.serviceOfferings; }
			set { this.serviceOfferings = value; }
		}

		#endregion
	}

	/// <summary>
	///		The send money request response type.
	/// </summary>
	[DataRoot("response")]
	[System.Runtime.Serialization.DataContract(Name = "SendMoneyResponse", Namespace = "http://schemas.sytador.example/bank/online/western_union")]
	public class SendMoneyResponse : ProtectedSystemResponse
	{
		#region Private Fields

		/// <summary>
		/// The class also carries a System.Runtime.Serialization DataContract naming it
		/// "SendMoneyResponse" within its own namespace, alongside the DataRoot "response" used by
		/// Enterprise.Serialization.
		/// </summary>
		private SendMoneyTransfer transfer;

		#endregion

		#region Public Properties

		/// <summary>
		///		The money transfer.
		/// </summary>
		[DataProperty("send_money", DataSetType.Input, DataSetType.Output)]
		public SendMoneyTransfer Transfer
		{
			// The transfer is held as a SendMoneyTransfer object and serialized under
			// "send_money".
			get { return this.transfer; }
			set { this.transfer = value; }
		}

		#endregion
	}
}
