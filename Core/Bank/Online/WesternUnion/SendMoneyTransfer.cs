/*
 * Holds the details of one send-money transfer. It is a property bag: each property reads and
 * writes its own private field, with no validation or derived values. Enterprise.Serialization
 * attributes give the class the root name send_money and give each property the name the
 * serializer uses, marked DataSetType.Optional. Most strings, numbers and flags are tagged
 * DataAttribute. Object members such as Sender, Receiver and the bureau details, along with
 * QuestionAvailability, are tagged DataProperty with DataSetType.Ignore as well.
 * SendMoneyTransferResponse exposes an instance through its Transfer property.
 */
namespace Bank.Online.WesternUnion
{
    using Bank.Online.Accounts;
    using Bank.Online.Contacts;
    using Enterprise.Serialization;

    /// <summary>
    /// SendMoneyTransferResponse tags its Transfer property with the name money_transfer, which is
    /// not this root name send_money.
    /// </summary>
    [DataRoot("send_money")]
    public class SendMoneyTransfer : MoneyTransfer
    {
        /// <summary>
        /// Null until a caller assigns it, because nothing in this class sets it.
        /// </summary>
        string mtcn;
        User sender;
        Person receiver;
        BankAccountReference account;
        CardMembership membership;
        /// <summary>
        /// Nullable, so an unset value stays null and can be told apart from zero points.
        /// </summary>
        System.Decimal? pointsEarned;
        CurrencyDetail currency;
        /// <summary>
        /// Null means no amount was given, while a supplied 0 stays 0, so check HasValue instead of
        /// comparing with zero.
        /// </summary>
        System.Decimal? amount;
        /// <summary>
        /// Stored apart from currency, which is a CurrencyDetail object, so the two can be set
        /// independently and either may stay null.
        /// </summary>
        CurrencySource amountCurrency;
        string promotionCode;
        ServiceOffering serviceOffering;
        /// <summary>
        /// Nullable here, unlike the non-nullable QuestionAvailability in SendOptionsResponse, so a
        /// transfer can leave it unset.
        /// </summary>
        QuestionAvailability? questionAvailability;
        string question;
        string answer;
        /// <summary>
        /// Has three states: null when not given, true, and false.
        /// </summary>
        bool? showDisputeDisclosure;
        /// <summary>
        /// The federal and state bureau details share the BureauInformation type but use separate
        /// fields, so setting one leaves the other unchanged.
        /// </summary>
        BureauInformation federalBureau;
        BureauInformation stateBureau;
        ContactPointCollection pickupNotifications;
        string txnCorridor;

        /// <summary>
        /// The C# name is MTCN but the serialized name is mtcn, so renaming the property does not
        /// change that name; only the attribute string does.
        /// </summary>
        [DataAttribute("mtcn", DataSetType.Optional)]
        public string MTCN
        {
            get { return this.mtcn; }
            set { this.mtcn = value; }
        }

        [DataProperty("sender", DataSetType.Optional, DataSetType.Ignore)]
        public User Sender
        {
            get { return this.sender; }
            set { this.sender = value; }
        }

        [DataProperty("receiver", DataSetType.Optional, DataSetType.Ignore)]
        public Person Receiver
        {
            get { return this.receiver; }
            set { this.receiver = value; }
        }

        [DataProperty("account", DataSetType.Optional, DataSetType.Ignore)]
        public BankAccountReference Account
        {
            get { return this.account; }
            set { this.account = value; }
        }

        [DataProperty("membership", DataSetType.Optional, DataSetType.Ignore)]
        public CardMembership Membership
        {
            get { return this.membership; }
            set { this.membership = value; }
        }

        [DataAttribute("points_earned", DataSetType.Optional)]
        public decimal? PointsEarned
        {
            get { return this.pointsEarned; }
            set { this.pointsEarned = value; }
        }

        [DataProperty("currency", DataSetType.Optional, DataSetType.Ignore)]
        public CurrencyDetail Currency
        {
            get { return this.currency; }
            set { this.currency = value; }
        }

        [DataAttribute("amount", DataSetType.Optional)]
        public decimal? Amount
        {
            get { return this.amount; }
            set { this.amount = value; }
        }

        [DataProperty("amount_currency", DataSetType.Optional, DataSetType.Ignore)]
        public CurrencySource AmountCurrency
        {
            get { return this.amountCurrency; }
            set { this.amountCurrency = value; }
        }

        [DataAttribute("promotion_code", DataSetType.Optional)]
        public string PromotionCode
        {
            get { return this.promotionCode; }
            set { this.promotionCode = value; }
        }

        [DataProperty("service_offering", DataSetType.Optional, DataSetType.Ignore)]
        public ServiceOffering ServiceOffering
        {
            get { return this.serviceOffering; }
            set { this.serviceOffering = value; }
        }

        /// <summary>
        /// Tagged DataProperty here, while SendOptionsResponse tags its QuestionAvailability with
        /// DataAttribute.
        /// </summary>
        [DataProperty("question_availability", DataSetType.Optional, DataSetType.Ignore)]
        public QuestionAvailability? QuestionAvailability
        {
            get { return this.questionAvailability; }
            set { this.questionAvailability = value; }
        }

        [DataAttribute("question", DataSetType.Optional)]
        public string Question
        {
            get { return this.question; }
            set { this.question = value; }
        }

        [DataAttribute("answer", DataSetType.Optional)]
        public string Answer
        {
            get { return this.answer; }
            set { this.answer = value; }
        }

        [DataAttribute("show_dispute_disclosure", DataSetType.Optional)]
        public bool? ShowDisputeDisclosure
        {
            get { return this.showDisputeDisclosure; }
            set { this.showDisputeDisclosure = value; }
        }

        [DataProperty("federal_bureau", DataSetType.Optional, DataSetType.Ignore)]
        public BureauInformation FederalBureau
        {
            get { return this.federalBureau; }
            set { this.federalBureau = value; }
        }

        [DataProperty("state_bureau", DataSetType.Optional, DataSetType.Ignore)]
        public BureauInformation StateBureau
        {
            get { return this.stateBureau; }
            set { this.stateBureau = value; }
        }

        /// <summary>
        /// Uses ContactPointCollection, the same type SendMoneyTransferResponse uses for its pickup
        /// contacts.
        /// </summary>
        [DataProperty("pickup_notifications", DataSetType.Optional, DataSetType.Ignore)]
        public ContactPointCollection PickupNotifications
        {
            get { return this.pickupNotifications; }
            set { this.pickupNotifications = value; }
        }

        [DataAttribute("txn_corridor", DataSetType.Optional)]
        public string TxnCorridor
        {
            get { return this.txnCorridor; }
            set { this.txnCorridor = value; }
        }
    }
}
