/*
 * Holds the input for a send-money request as settable properties, with no logic beyond storing
 * each value. Unlike SendMoneyTransfer, it keeps most choices as plain values: membership,
 * currency and service offering as strings, the source account as a nullable int, and pickup
 * notifications as a list of strings. Receiver is the only nested object, of type
 * ManageReceiverRequest. Every property is tagged Optional for Enterprise.Serialization, and the
 * class has no DataRoot attribute of its own.
 */
namespace Bank.Online.WesternUnion
{
    using System.Collections.Generic;
    using Enterprise.Serialization;

    public class SendMoneyTransferRequest : MoneyTransferRequest
    {
        /// <summary>
        /// Tagged DataProperty with Ignore, as is the NotifyOnPickUp list; the plain values use
        /// DataAttribute.
        /// </summary>
        ManageReceiverRequest receiver;
        string membership;
        /// <summary>
        /// Serialized as account, not fromAccount. Null means no source account was chosen, while 0
        /// is still a supplied value.
        /// </summary>
        System.Int32? fromAccount;
        /// <summary>
        /// The serialized names are the shorter address and phone, so the property names do not
        /// match what the serializer reads or writes.
        /// </summary>
        string fromAddress;
        string contactPhone;
        string currency;
        /// <summary>
        /// Null means no amount was sent, which is distinct from an amount of 0.
        /// </summary>
        System.Decimal? amount;
        CurrencySource amountCurrency;
        string promotionCode;
        string serviceOffering;
        string question;
        string answer;
        /// <summary>
        /// Null until a list is assigned. The getter returns the stored list itself, so a caller
        /// that adds items changes this request.
        /// </summary>
        List<string> notifyOnPickUp;
        /// <summary>
        /// Serialized as fraud_notice. Null means the flag was not sent, which is distinct from
        /// false.
        /// </summary>
        bool? acceptedFraudNotice;

        [DataProperty("receiver", DataSetType.Optional, DataSetType.Ignore)]
        public ManageReceiverRequest Receiver
        {
            get { return this.receiver; }
            set { this.receiver = value; }
        }

        [DataAttribute("membership", DataSetType.Optional)]
        public string Membership
        {
            get { return this.membership; }
            set { this.membership = value; }
        }

        [DataAttribute("account", DataSetType.Optional)]
        public int? FromAccount
        {
            get { return this.fromAccount; }
            set { this.fromAccount = value; }
        }

        [DataAttribute("address", DataSetType.Optional)]
        public string FromAddress
        {
            get { return this.fromAddress; }
            set { this.fromAddress = value; }
        }

        [DataAttribute("phone", DataSetType.Optional)]
        public string ContactPhone
        {
            get { return this.contactPhone; }
            set { this.contactPhone = value; }
        }

        [DataAttribute("currency", DataSetType.Optional)]
        public string Currency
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

        [DataAttribute("amount_currency", DataSetType.Optional)]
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

        [DataAttribute("service_offering", DataSetType.Optional)]
        public string ServiceOffering
        {
            get { return this.serviceOffering; }
            set { this.serviceOffering = value; }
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

        [DataProperty("notify_on_pickup", DataSetType.Optional, DataSetType.Ignore)]
        public List<string> NotifyOnPickUp
        {
            get { return this.notifyOnPickUp; }
            set { this.notifyOnPickUp = value; }
        }

        [DataAttribute("fraud_notice", DataSetType.Optional)]
        public bool? AcceptedFraudNotice
        {
            get { return this.acceptedFraudNotice; }
            set { this.acceptedFraudNotice = value; }
        }
    }
}
