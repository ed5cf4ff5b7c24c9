/*
 * Response rooted as response, derived from ProtectedSystemResponse. It gathers the options for
 * setting up a send: card memberships, bank accounts, addresses, phone numbers, destination
 * currencies, service offerings and pickup contacts, plus the current setup under transfer_state.
 * Each collection has its own field with a plain getter and setter. Addresses, phones and pickup
 * contacts share the ContactInformationCollection type but are kept apart.
 */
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
        /// <summary>
        /// Non-nullable, so if it is never set it holds its type's default rather than null.
        /// SendMoneyTransfer keeps the same value as nullable.
        /// </summary>
        QuestionAvailability questionAvailability;
        ServiceOfferingCollection serviceOfferings;
        ContactInformationCollection pickupContacts;

        /// <summary>
        /// Uses the same transfer_state name and MoneyTransferSetup type as
        /// SendStateResponse.State.
        /// </summary>
        [DataProperty("transfer_state", DataSetType.Optional, DataSetType.Ignore)]
        public MoneyTransferSetup State
        {
            get { return this.state; }
            set { this.state = value; }
        }

        [DataProperty("memberships", DataSetType.Optional, DataSetType.Ignore)]
        public CardMembershipCollection Memberships
        {
            get { return this.memberships; }
            set { this.memberships = value; }
        }

        [DataProperty("accounts", DataSetType.Optional, DataSetType.Ignore)]
        public BankAccountReferenceCollection Accounts
        {
            get { return this.accounts; }
            set { this.accounts = value; }
        }

        /// <summary>
        /// The property names carry an Eligible prefix that the serialized names addresses,
        /// phone_numbers and pickup_contacts do not.
        /// </summary>
        [DataProperty("addresses", DataSetType.Optional, DataSetType.Ignore)]
        public ContactInformationCollection EligibleAddresses
        {
            get { return this.addresses; }
            set { this.addresses = value; }
        }

        [DataProperty("phone_numbers", DataSetType.Optional, DataSetType.Ignore)]
        public ContactInformationCollection EligiblePhones
        {
            get { return this.phones; }
            set { this.phones = value; }
        }

        [DataProperty("currencies", DataSetType.Optional, DataSetType.Ignore)]
        public CurrencyCollection DestinationCurrencies
        {
            get { return this.destinationCurrencies; }
            set { this.destinationCurrencies = value; }
        }

        [DataAttribute("question_availability", DataSetType.Optional)]
        public QuestionAvailability QuestionAvailability
        {
            get { return this.questionAvailability; }
            set { this.questionAvailability = value; }
        }

        [DataProperty("service_offerings", DataSetType.Optional, DataSetType.Ignore)]
        public ServiceOfferingCollection ServiceOfferings
        {
            get { return this.serviceOfferings; }
            set { this.serviceOfferings = value; }
        }

        [DataProperty("pickup_contacts", DataSetType.Optional, DataSetType.Ignore)]
        public ContactInformationCollection EligiblePickupContacts
        {
            get { return this.pickupContacts; }
            set { this.pickupContacts = value; }
        }
    }
}
