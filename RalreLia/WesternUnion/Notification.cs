/*
 * Holds one notification choice: the constructor fixes its name, key and id, and the display name,
 * contact point and flags arrive later through write-only setters. ToggleCheckMarks inverts the
 * plain and the selected checkmark flags together in one call. Two flags that start equal
 * therefore stay equal after every toggle, and two that start different stay different.
 */
using Bank.Online;
using RalreLia.WesternUnion.Views;
using Bank.Online.Contacts;
using RalreLia.Controls;
using RalreLia.Pages.EPaySmartUI.Native;

namespace RalreLia.WesternUnion
{
	public class Notification
	{
		private string notificationId;
		private string notificationKey;
		private string notificationName;
		private string notificationDisplayName;
        private ContactPoint contactPoint;
        /// <summary>
        /// The email flag and both checkmark flags start false, so the first ToggleCheckMarks call
        /// makes both checkmark flags true.
        /// </summary>
        private bool isEmailAddress = false;
        private bool isCheckmarkVisible = false;
        private bool isSelectedCheckmarkVisible = false;

        public string Id { set => notificationId = value; }
        public string Key { set => notificationKey = value; }
        public string Name { set => notificationName = value; }
        public string DisplayName { set => notificationDisplayName = value; }
        public ContactPoint ContactInformation { set => contactPoint = value; }
        public bool IsEmailAddress { set => isEmailAddress = value; }
        public bool IsCheckmarkVisible { set => isCheckmarkVisible = value; }
        public bool IsSelectedCheckmarkVisible { set => isSelectedCheckmarkVisible = value; }

		public Notification (string _name,
                             string _key,
                             string _id)
		{
            notificationName = _name;
            notificationKey = _key;
            notificationId = _id;
		}

        public void ToggleCheckMarks()
        {
            // Each flag is inverted from its own backing field through its setter, so the two
            // lines do not depend on each other's order.
            IsCheckmarkVisible = !isCheckmarkVisible;
            IsSelectedCheckmarkVisible = !isSelectedCheckmarkVisible;
        }
	}
}
