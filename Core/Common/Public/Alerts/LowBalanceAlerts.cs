// The low-balance alert contract the app's AlertClient and the bank server share.
using System.Collections.Generic;
using Core.Contacts.vNext;
using Enterprise.Serialization;
using Enterprise.ServiceModel;

namespace Core.Common.Public.Alerts
{
    // One account's low-balance alert: the threshold, where it goes (e-mail, push), on or off.
    [DataRoot("alert")]
    public class LowBalanceAlert
    {
        [DataProperty("account")] public string AccountId { get; set; }
        [DataProperty("nickname")] public string NickName { get; set; }
        [DataProperty("last4")] public string AccountNumberLast4 { get; set; }
        [DataProperty("balance")] public decimal Balance { get; set; }
        [DataProperty("amount")] public decimal AlertAmount { get; set; }
        [DataProperty("email")] public bool IsEmailAlertsEnabled { get; set; }
        [DataProperty("push")] public bool IsPushNotificationsEnabled { get; set; }
        [DataProperty("enabled")] public bool IsEnabled { get; set; }
        [DataProperty("device")] public string DeviceName { get; set; }
    }

    public class LowBalanceAlertCollection : List<LowBalanceAlert> { }

    [DataRoot("response")]
    public class LowBalanceAlertResponse : Ack
    {
        [DataProperty("alerts", DataSetType.Content)] public LowBalanceAlertCollection Alerts { get; set; }
        [DataProperty("email_addresses", DataSetType.Content)] public EmailAddressCollection Emails { get; set; }
    }
}
