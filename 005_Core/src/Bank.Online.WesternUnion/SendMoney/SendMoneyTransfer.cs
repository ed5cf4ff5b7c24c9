namespace Bank.Online.WesternUnion
{
    using Bank.Online.Accounts;
    using Bank.Online.Contacts;
    using Enterprise.Serialization;

    [DataRoot("send_money")]
    public class SendMoneyTransfer : MoneyTransfer
    {
        string mtcn;
        User sender;
        Person receiver;
        BankAccountReference account;
        CardMembership membership;
        System.Decimal? pointsEarned;
        CurrencyDetail currency;
        System.Decimal? amount;
        CurrencySource amountCurrency;
        string promotionCode;
        ServiceOffering serviceOffering;
        QuestionAvailability? questionAvailability;
        string question;
        string answer;
        bool? showDisputeDisclosure;
        BureauInformation federalBureau;
        BureauInformation stateBureau;
        ContactPointCollection pickupNotifications;
        string txnCorridor;

        [DataAttribute("mtcn", DataSetType.Optional)]
        public string MTCN
        {
            set { this.mtcn = value; }
        }

        [DataProperty("sender", DataSetType.Optional, DataSetType.Ignore)]
        public User Sender
        {
            set { this.sender = value; }
        }

        [DataProperty("receiver", DataSetType.Optional, DataSetType.Ignore)]
        public Person Receiver
        {
            set { this.receiver = value; }
        }

        [DataProperty("account", DataSetType.Optional, DataSetType.Ignore)]
        public BankAccountReference Account
        {
            set { this.account = value; }
        }

        [DataProperty("membership", DataSetType.Optional, DataSetType.Ignore)]
        public CardMembership Membership
        {
            set { this.membership = value; }
        }

        [DataAttribute("points_earned", DataSetType.Optional)]
        public decimal? PointsEarned
        {
            set { this.pointsEarned = value; }
        }

        [DataProperty("currency", DataSetType.Optional, DataSetType.Ignore)]
        public CurrencyDetail Currency
        {
            set { this.currency = value; }
        }

        [DataAttribute("amount", DataSetType.Optional)]
        public decimal? Amount
        {
            set { this.amount = value; }
        }

        [DataProperty("amount_currency", DataSetType.Optional, DataSetType.Ignore)]
        public CurrencySource AmountCurrency
        {
            set { this.amountCurrency = value; }
        }

        [DataAttribute("promotion_code", DataSetType.Optional)]
        public string PromotionCode
        {
            set { this.promotionCode = value; }
        }

        [DataProperty("service_offering", DataSetType.Optional, DataSetType.Ignore)]
        public ServiceOffering ServiceOffering
        {
            set { this.serviceOffering = value; }
        }

        [DataProperty("question_availability", DataSetType.Optional, DataSetType.Ignore)]
        public QuestionAvailability? QuestionAvailability
        {
            set { this.questionAvailability = value; }
        }

        [DataAttribute("question", DataSetType.Optional)]
        public string Question
        {
            set { this.question = value; }
        }

        [DataAttribute("answer", DataSetType.Optional)]
        public string Answer
        {
            set { this.answer = value; }
        }

        [DataAttribute("show_dispute_disclosure", DataSetType.Optional)]
        public bool? ShowDisputeDisclosure
        {
            set { this.showDisputeDisclosure = value; }
        }

        [DataProperty("federal_bureau", DataSetType.Optional, DataSetType.Ignore)]
        public BureauInformation FederalBureau
        {
            set { this.federalBureau = value; }
        }

        [DataProperty("state_bureau", DataSetType.Optional, DataSetType.Ignore)]
        public BureauInformation StateBureau
        {
            set { this.stateBureau = value; }
        }

        [DataProperty("pickup_notifications", DataSetType.Optional, DataSetType.Ignore)]
        public ContactPointCollection PickupNotifications
        {
            set { this.pickupNotifications = value; }
        }

        [DataAttribute("txn_corridor", DataSetType.Optional)]
        public string TxnCorridor
        {
            set { this.txnCorridor = value; }
        }
    }
}
