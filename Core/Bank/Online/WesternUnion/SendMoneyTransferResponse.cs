/*
 * Response to a send-money step, derived from ProtectedSystemResponse and rooted as response. It
 * bundles a nonce string, the SendMoneyTransfer under the name money_transfer, and collections of
 * service offerings, pickup contacts and destination currencies. Every member is optional and
 * stays null unless set.
 */
namespace Bank.Online.WesternUnion
{
    using Bank.Online.Contacts;
    using Bank.Online.Security;
    using Enterprise.Serialization;

    [DataRoot("response")]
    public class SendMoneyTransferResponse : ProtectedSystemResponse
    {
        string nonce;
        SendMoneyTransfer transfer;
        ServiceOfferingCollection serviceOfferings;
        /// <summary>
        /// Uses ContactPointCollection, the same type as SendMoneyTransfer.PickupNotifications,
        /// while SendOptionsResponse holds its pickup contacts as ContactInformationCollection.
        /// </summary>
        ContactPointCollection pickupContacts;
        CurrencyCollection destinationCurrencies;

        [DataAttribute("nonce", DataSetType.Optional)]
        public string Nonce
        {
            get { return this.nonce; }
            set { this.nonce = value; }
        }

        [DataProperty("money_transfer", DataSetType.Optional, DataSetType.Ignore)]
        public SendMoneyTransfer Transfer
        {
            get { return this.transfer; }
            set { this.transfer = value; }
        }

        [DataProperty("service_offerings", DataSetType.Optional, DataSetType.Ignore)]
        public ServiceOfferingCollection ServiceOfferings
        {
            get { return this.serviceOfferings; }
            set { this.serviceOfferings = value; }
        }

        /// <summary>
        /// The property is named EligiblePickupContacts but is serialized as pickup_contacts.
        /// </summary>
        [DataProperty("pickup_contacts", DataSetType.Optional, DataSetType.Ignore)]
        public ContactPointCollection EligiblePickupContacts
        {
            get { return this.pickupContacts; }
            set { this.pickupContacts = value; }
        }

        [DataProperty("currencies", DataSetType.Optional, DataSetType.Ignore)]
        public CurrencyCollection DestinationCurrencies
        {
            get { return this.destinationCurrencies; }
            set { this.destinationCurrencies = value; }
        }
    }
}
