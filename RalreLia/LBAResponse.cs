using System.Collections.Generic;
using RalreLia.Alerts.LowBalance.Models;

namespace RalreLia
{
    /// <summary>
    /// Alert settings carried alongside the toast, cancel and refresh flags inherited from
    /// SYMEREXResponse. Emails has no initializer, so it stays null until assigned; callers should
    /// not assume an empty list.
    /// </summary>
    public class LBAResponse : SYMEREXResponse
    {
        /// <summary>
        /// Text / Title of the Alert
        /// </summary>
        public string AlertText { set; get; }

        /// <summary>
        /// Alert Limit
        /// </summary>
        public decimal AlertAmount { set; get; }

        /// <summary>
        /// Compelete Address
        /// </summary>
        public string Address { set; get; }

        /// <summary>
        /// Is Push Notifications Enabled
        /// </summary>
        public bool IsPushNotificationsEnabled { set; get; }

        /// <summary>
        /// Is Email Alerts Enabled
        /// </summary>
        public bool IsEmailAlertsEnabled { set; get; }

        /// <summary>
        /// If true, this means LBA Setting has not been changed
        /// </summary>
        public bool IsNothingChanged { set; get; }

        /// <summary>
        /// List of Email Addresses
        /// </summary>
        public List<LBAEmailAddress> Emails { set; get; }
    }
}
