/*
 * Defines the bill-payment scheduling request and its response. The request names the funding
 * account and payee by string and adds an amount, payment type, date and memo. The response lists
 * the eligible funding accounts and the available payees. Neither class has a DataContract; both
 * carry only Enterprise.Serialization attributes.
 */
using Enterprise.Serialization;

namespace Bank.Online.BillPay
{
    [DataRootAttribute("request")]
    public class SchedulePaymentRequest
    {
        [DataPropertyAttribute("sequence", DataSetType.Always, DataSetType.None)]
        public string Sequence { get; set; }
        [DataAttributeAttribute("funding_account", DataSetType.Always)]
        public string FundingAccount { get; set; }
        [DataAttributeAttribute("payee", DataSetType.Always)]
        public string Payee { get; set; }
        /// <summary>
        /// Amount and PaymentDate are nullable, so a request can leave them unset, and code that
        /// reads them must handle null.
        /// </summary>
        [DataAttributeAttribute("amount", DataSetType.Always)]
        public System.Decimal? Amount { get; set; }
        [DataAttributeAttribute("payment_type", DataSetType.Always)]
        public Enterprise.Enum<PaymentType> PaymentType { get; set; }
        [DataAttributeAttribute("payment_date", DataSetType.Always)]
        public System.DateTime? PaymentDate { get; set; }
        [DataAttributeAttribute("memo", DataSetType.Always)]
        public string Memo { get; set; }
    }
    [DataRootAttribute("response")]
    public class SchedulePaymentResponse : Enterprise.ServiceModel.Ack
    {
        [DataPropertyAttribute("eligible_funding_accounts", DataSetType.Always, DataSetType.None)]
        public Accounts.BankAccountCollection EligibleFundingAccounts { get; protected internal set; }
        [DataPropertyAttribute("payees", DataSetType.Always, DataSetType.None)]
        public PayeeCollection Payees { get; set; }
    }
}
