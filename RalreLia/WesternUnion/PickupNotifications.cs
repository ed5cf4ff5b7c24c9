/*
 * Collects email addresses, SMS numbers, ids and a text for pickup notifications, and can empty
 * them all at once.
 */
using System.Collections.Generic;

namespace RalreLia.WesternUnion
{
    public class PickupNotifications
    {
        List<string> emailAddresses;
        List<string> smsNumbers;
        List<string> ids;
        string notificationText = string.Empty;

        public List<string> EmailAddresses
        {
            set
            {
                emailAddresses = value;
            }
        }

        public List<string> SMSNumbers
        {
            set
            {
                smsNumbers = value;
            }
        }

        public List<string> Ids
        {
            set
            {
                ids = value;
            }
        }

        public string NotificatgionText
        {
            set
            {
                notificationText = value;
            }
        }

        /// <summary>
        /// Clears the stored lists in place, so a list handed to a setter is emptied for its caller
        /// too; lists never set stay null and are skipped by ?. and not replaced.
        /// </summary>
        public void ClearAll()
        {
            emailAddresses?.Clear();
            smsNumbers?.Clear();
            ids?.Clear();
            notificationText = string.Empty;
        }
    }
}
