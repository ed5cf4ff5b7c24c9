/*
 * Declares request, response and setup shapes for sending and receiving money transfers, each
 * bound to element or attribute names through DataRoot, DataAttribute and DataProperty markers.
 * Most properties pair a public setter with a private getter, so outside code can assign values
 * but cannot read them back. The setup types nest the other shapes: MoneyTransferSetup and
 * ReceiveMoneySetup hold Person, User, account and currency objects, ReceiveMoneySetup embeds a
 * ReceiveMoneyDigest, and ReceiveMoneyResponse carries a ReceiveMoneySetup. Only
 * Person.Destination and ReceiveMoneyResponse.State do more than store a value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Enterprise.Security;
using Enterprise.Serialization;
using Enterprise.ServiceModel;

using Bank.Online.Accounts;
using Bank.Online.Contacts;
using Bank.Online.Customers;
using Bank.Online.Providers;
using Bank.Online.Security;

using Xamarin.Forms;

namespace Bank.Online.WesternUnion
{
	/// <summary>
	/// Of this request's three members, only Nonce has a public getter; Id and Device can be set
	/// from outside but not read back.
	/// </summary>
	[DataRoot("request")]
	public class MoneyTransferRequest
	{
		[DataAttribute("nonce", DataSetType.Input)]
		public string Nonce { set; get; }
		[DataAttribute("id", DataSetType.Input)]
		public string Id { set; private get; }
		/// <summary>
		/// Device carries DataMember from System.Runtime.Serialization as well as DataProperty, so
		/// it is marked for data contract serializers as well as for the DataProperty mapping.
		/// </summary>
		[DataMember, DataProperty("device", DataSetType.Input, DataSetType.Custom)]
		public DeviceProfile Device { set; private get; }
	}

	[DataRoot("response")]
	public class MoneyTransferResponse: Ack
	{
		/// <summary>
		/// Nonce carries no mapping attribute, unlike Transfer below it and unlike the request's
		/// Nonce.
		/// </summary>
		public string Nonce { set; private get; }
		[DataProperty("money_transfer", DataSetType.Input, DataSetType.Custom)]
		public MoneyTransfer Transfer { set; private get; }
	}

	[DataRoot("money_transfer")]
	public class MoneyTransferSetup
	{
		[DataProperty("sender", DataSetType.Input, DataSetType.Custom)]
		public User Sender { set; private get; }
		[DataProperty("receiver", DataSetType.Input, DataSetType.Custom)]
		public Person Receiver { set; private get; }
		[DataProperty("account", DataSetType.Input, DataSetType.Custom)]
		public BankAccountReference Account { set; private get; }
		[DataProperty("membership", DataSetType.Input, DataSetType.Custom)]
		public CardMembership Membership { set; private get; }
		[DataProperty("currency", DataSetType.Input, DataSetType.Custom)]
		public CurrencyDetail Currency { set; private get; }
		/// <summary>
		/// Amount is nullable, so an amount that was never set stays null instead of reading as 0;
		/// QuestionAvailability and ShowDisputeDisclosure follow the same pattern.
		/// </summary>
		[DataAttribute("amount", DataSetType.Input)]
		public decimal? Amount { set; private get; }
		[DataAttribute("amount_currency", DataSetType.Input)]
		public CurrencySource AmountCurrency { set; private get; }
		[DataAttribute("promotion_code", DataSetType.Input)]
		public string PromotionCode { set; private get; }
		[DataProperty("service_offering", DataSetType.Input, DataSetType.Custom)]
		public ServiceOffering ServiceOffering { set; private get; }
		[DataAttribute("question_availability", DataSetType.Input)]
		public QuestionAvailability? QuestionAvailability { set; private get; }
		[DataAttribute("question", DataSetType.Input)]
		public string Question { set; private get; }
		[DataAttribute("answer", DataSetType.Input)]
		public string Answer { set; private get; }
		[DataProperty("pickup_notifications", DataSetType.Input, DataSetType.Custom)]
		public ContactInformationCollection PickupNotifications { set; private get; }
		[DataAttribute("show_dispute_disclosure", DataSetType.Input)]
		public bool? ShowDisputeDisclosure { set; private get; }
	}

	[DataRoot("request")]
	public class NotificationSetupRequest
	{
		/// <summary>
		/// SendTo reverses the usual pattern in this file, with a public getter and a private
		/// setter.
		/// </summary>
		[DataProperty("send_to", DataSetType.Input, DataSetType.Custom)]
		public List<string> SendTo { get; private set; }
	}

	[DataRoot("response")]
	public class NotificationSetupResponse: ProtectedSystemResponse
	{
	}

	[DataRoot("person")]
	public class Person
	{
		/// <summary>
		/// The Order values run from 0 to 6 in declaration order, giving each Person member its own
		/// position.
		/// </summary>
		[DataAttribute("oid", DataSetType.Input, Order = 0)]
		public string Oid { set; private get; }
		[DataProperty("country", DataSetType.Input, DataSetType.Custom, Order = 1)]
		public DestinationRegion Country { set; private get; }
		[DataProperty("region", DataSetType.Input, DataSetType.Custom, Order = 2)]
		public DestinationRegion Region { set; private get; }
		[DataProperty("place", DataSetType.Input, DataSetType.Custom, Order = 3)]
		public DestinationPlace Place { set; private get; }
		[DataAttribute("given_name", DataSetType.Input, Order = 4)]
		public string GivenName { set; private get; }
		[DataProperty("surname", DataSetType.Input, DataSetType.Custom, Order = 5)]
		public SurnameCollection Surname { set; private get; }
		[DataProperty("membership", DataSetType.Input, DataSetType.Custom, Order = 6)]
		public string Membership { set; private get; }
		/// <summary>
		/// Destination has no mapping attribute and is computed on each read by
		/// Place.FormatDestination. Place must be set first; if it is null, the getter throws
		/// NullReferenceException.
		/// </summary>
		public string Destination
		{
			get { return Place.FormatDestination(); }
		}
	}

	/// <summary>
	/// A List&lt;Person&gt; mapped under the "people" root element.
	/// </summary>
	[DataRoot("people")]
	public class PersonCollection: List<Person>
	{
		public PersonCollection()
		{
		}

		public PersonCollection(int capacity)
		{
		}
	}

	[DataRoot("request")]
	public class ReceiveCancelRequest
	{
		[DataProperty("sequence", DataSetType.Input, DataSetType.Custom)]
		public SecurityToken Sequence { set; private get; }
	}

	[DataRoot("response")]
	public class ReceiveCancelResponse: Ack
	{
	}

	[DataRoot("receive_digest")]
	public class ReceiveMoneyDigest
	{
		/// <summary>
		/// ExchangeRate and PrincipalAmount are non-nullable, so they read 0 until they are set,
		/// while GrossAmount stays null until it is assigned.
		/// </summary>
		[DataAttribute("exchange_rate", DataSetType.Input)]
		public decimal ExchangeRate { set; private get; }
		[DataAttribute("principal_amount", DataSetType.Input)]
		public decimal PrincipalAmount { set; private get; }
		[DataAttribute("gross_amount", DataSetType.Input)]
		public decimal? GrossAmount { set; private get; }
		[DataAttribute("message", DataSetType.Input)]
		public string Message { set; private get; }
	}

	[DataRoot("request")]
	public class ReceiveMoneyRequest
	{
		[DataProperty("sequence", DataSetType.Input, DataSetType.Custom)]
		public SecurityToken Sequence { set; private get; }
		[DataAttribute("mtcn", DataSetType.Input)]
		public string MTCN { set; private get; }
		[DataAttribute("amount", DataSetType.Input)]
		public decimal Amount { set; private get; }
		[DataAttribute("to_account", DataSetType.Input)]
		public int ToAccount { set; private get; }
		[DataAttribute("address", DataSetType.Input)]
		public string ToAddress { set; private get; }
	}

	[DataRoot("response")]
	public class ReceiveMoneyResponse: ProtectedSystemResponse
	{
		private ReceiveMoneySetup state;
		private bool is_receive_locked;

		/// <summary>
		/// The setter keeps the first non-null value and ignores later ones. If setup A is assigned
		/// and then B, state stays A. If null is assigned first, state remains null and a later
		/// non-null value is still accepted. The property has no getter, so the field is visible
		/// only inside the class.
		/// </summary>
		[DataProperty("transfer_state", DataSetType.Input, DataSetType.Custom)]
		public ReceiveMoneySetup State { set { state = state != null ? state : value; } }
		/// <summary>
		/// Unlike State, this is a plain field-backed property: it can be read publicly and
		/// overwritten any number of times.
		/// </summary>
		[DataAttribute("is_receive_locked", DataSetType.Input)]
		public bool IsReceiveLocked { get { return is_receive_locked; } set { is_receive_locked = value; } }
	}

	[DataRoot("receivemoneysetup")]
	public class ReceiveMoneySetup
	{
		[DataAttribute("id", DataSetType.Input)]
		public string Id { set; private get; }
		[DataProperty("receiver", DataSetType.Input, DataSetType.Custom)]
		public User Receiver { set; private get; }
		[DataProperty("sender", DataSetType.Input, DataSetType.Custom)]
		public Person Sender { set; private get; }
		[DataProperty("account", DataSetType.Input, DataSetType.Custom)]
		public BankAccountReference Account { set; private get; }
		[DataProperty("currency", DataSetType.Input, DataSetType.Custom)]
		public CurrencyDetail SenderCurrency { set; private get; }
		[DataAttribute("amount", DataSetType.Input)]
		public decimal? Amount { set; private get; }
		[DataProperty("digest", DataSetType.Input, DataSetType.Custom)]
		public ReceiveMoneyDigest Digest { set; private get; }
		[DataAttribute("question", DataSetType.Input)]
		public string Question { set; private get; }
		[DataAttribute("answer", DataSetType.Input)]
		public string Answer { set; private get; }
		[DataAttribute("mtcn", DataSetType.Input)]
		public string MTCN { set; private get; }
		[DataAttribute("status", DataSetType.Input)]
		public MoneyTransferStatus Status { set; private get; }
		/// <summary>
		/// Completed is a non-nullable DateTime, so until it is set it holds DateTime.MinValue
		/// rather than null.
		/// </summary>
		[DataAttribute("completed", DataSetType.Input)]
		public DateTime Completed { set; private get; }
	}
}
