namespace Bank.Online.WesternUnion
{
    using Bank.Online.Contacts;
    using Bank.Online.Security;
    using Bank.Online.Accounts;
    using Enterprise.Serialization;

    [DataRoot("response")]
    public class SendOptionsResponse : ProtectedSystemResponse
    {
        MoneyTransferSetup state;
        CardMembershipCollection memberships;
        BankAccountReferenceCollection accounts;
        ContactInformationCollection addresses;
        ContactInformationCollection phones;
        CurrencyCollection destinationCurrencies;
        QuestionAvailability questionAvailability;
        ServiceOfferingCollection serviceOfferings;
        ContactInformationCollection pickupContacts;

        [DataProperty("transfer_state", DataSetType.Optional, DataSetType.Ignore)]
        public MoneyTransferSetup State
        {
            set { this.state = value; }
        }

        [DataProperty("memberships", DataSetType.Optional, DataSetType.Ignore)]
        public CardMembershipCollection Memberships
        {
            set { this.memberships = value; }
        }

        [DataProperty("accounts", DataSetType.Optional, DataSetType.Ignore)]
        public BankAccountReferenceCollection Accounts
        {
            set { this.accounts = value; }
        }

        [DataProperty("addresses", DataSetType.Optional, DataSetType.Ignore)]
        public ContactInformationCollection EligibleAddresses
        {
            set { this.addresses = value; }
        }

        [DataProperty("phone_numbers", DataSetType.Optional, DataSetType.Ignore)]
        public ContactInformationCollection EligiblePhones
        {
            set { this.phones = value; }
        }

        [DataProperty("currencies", DataSetType.Optional, DataSetType.Ignore)]
        public CurrencyCollection DestinationCurrencies
        {
            set { this.destinationCurrencies = value; }
        }

        [DataAttribute("question_availability", DataSetType.Optional)]
        public QuestionAvailability QuestionAvailability
        {
            set { this.questionAvailability = value; }
        }

        [DataProperty("service_offerings", DataSetType.Optional, DataSetType.Ignore)]
        public ServiceOfferingCollection ServiceOfferings
        {
            set { this.serviceOfferings = value; }
        }

        [DataProperty("pickup_contacts", DataSetType.Optional, DataSetType.Ignore)]
        public ContactInformationCollection EligiblePickupContacts
        {
            set { this.pickupContacts = value; }
        }
    }
}
