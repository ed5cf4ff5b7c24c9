// Stand-in: Western Union wire pieces the Core contracts lack: the history rows and the receive lookup.
using System;
using System.Collections.Generic;
using Enterprise.Serialization;
using Enterprise.ServiceModel;

namespace Bank.Online.WesternUnion
{
    // One sent or received transfer of the customer's history.
    [DataRoot("money_transfer")]
    public class MoneyTransferSummary
    {
        [DataAttribute("mtcn", DataSetType.All)] public string MTCN { get; set; }
        [DataAttribute("direction", DataSetType.All)] public string Direction { get; set; }
        [DataAttribute("name", DataSetType.All)] public string Name { get; set; }
        [DataAttribute("country", DataSetType.All)] public string Country { get; set; }
        [DataAttribute("amount", DataSetType.All)] public decimal Amount { get; set; }
        [DataAttribute("currency", DataSetType.All)] public string Currency { get; set; }
        [DataAttribute("payout", DataSetType.All)] public decimal Payout { get; set; }
        [DataAttribute("status", DataSetType.All)] public MoneyTransferStatus Status { get; set; }
        [DataAttribute("date", DataSetType.All)] public DateTime Date { get; set; }
    }

    // The customer's Western Union profile with the send/receive history.
    [DataRoot("response")]
    public class WesternUnionHistoryResponse : Ack
    {
        [DataAttribute("name", DataSetType.All)] public string Name { get; set; }
        [DataAttribute("fraud_notice_accepted", DataSetType.All)] public bool FraudNoticeAccepted { get; set; }
        [DataProperty("membership", DataSetType.All)] public CardMembership Membership { get; set; }
        [DataProperty("money_transfers", DataSetType.All)] public List<MoneyTransferSummary> Transfers { get; set; }
        [DataProperty("accounts", DataSetType.All)] public List<WesternUnionAccount> Accounts { get; set; }
    }

    // An account money can be sent from or received into.
    [DataRoot("account")]
    public class WesternUnionAccount
    {
        [DataAttribute("id", DataSetType.All)] public int Id { get; set; }
        [DataAttribute("name", DataSetType.All)] public string Name { get; set; }
        [DataAttribute("available", DataSetType.All)] public decimal Available { get; set; }
    }

    // Finds a transfer waiting for the customer: MTCN, sender's name and sending country.
    [DataRoot("receive")]
    public class ReceiveMoneySearchRequest
    {
        [DataAttribute("mtcn", DataSetType.All)] public string MTCN { get; set; }
        [DataAttribute("sender_given_name", DataSetType.All)] public string SenderGivenName { get; set; }
        [DataAttribute("sender_surname", DataSetType.All)] public string SenderSurname { get; set; }
        [DataAttribute("country", DataSetType.All)] public string Country { get; set; }
    }
}
