namespace Bank.Online.WesternUnion
{
    using System.Collections.Generic;
    using Enterprise.Serialization;

    public class SendMoneyTransferRequest : MoneyTransferRequest
    {
        ManageReceiverRequest receiver;
        string membership;
        System.Int32? fromAccount;
        string fromAddress;
        string contactPhone;
        string currency;
        System.Decimal? amount;
        CurrencySource amountCurrency;
        string promotionCode;
        string serviceOffering;
        string question;
        string answer;
        List<string> notifyOnPickUp;
        bool? acceptedFraudNotice;

        [DataProperty("receiver", DataSetType.Optional, DataSetType.Ignore)]
        public ManageReceiverRequest Receiver
        {
            set { this.receiver = value; }
        }

        [DataAttribute("membership", DataSetType.Optional)]
        public string Membership
        {
            set { this.membership = value; }
        }

        [DataAttribute("account", DataSetType.Optional)]
        public int? FromAccount
        {
            set { this.fromAccount = value; }
        }

        [DataAttribute("address", DataSetType.Optional)]
        public string FromAddress
        {
            set { this.fromAddress = value; }
        }

        [DataAttribute("phone", DataSetType.Optional)]
        public string ContactPhone
        {
            set { this.contactPhone = value; }
        }

        [DataAttribute("currency", DataSetType.Optional)]
        public string Currency
        {
            set { this.currency = value; }
        }

        [DataAttribute("amount", DataSetType.Optional)]
        public decimal? Amount
        {
            set { this.amount = value; }
        }

        [DataAttribute("amount_currency", DataSetType.Optional)]
        public CurrencySource AmountCurrency
        {
            set { this.amountCurrency = value; }
        }

        [DataAttribute("promotion_code", DataSetType.Optional)]
        public string PromotionCode
        {
            set { this.promotionCode = value; }
        }

        [DataAttribute("service_offering", DataSetType.Optional)]
        public string ServiceOffering
        {
            set { this.serviceOffering = value; }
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

        [DataProperty("notify_on_pickup", DataSetType.Optional, DataSetType.Ignore)]
        public List<string> NotifyOnPickUp
        {
            set { this.notifyOnPickUp = value; }
        }

        [DataAttribute("fraud_notice", DataSetType.Optional)]
        public bool? AcceptedFraudNotice
        {
            set { this.acceptedFraudNotice = value; }
        }
    }
}
