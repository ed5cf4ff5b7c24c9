/*
 * EventArgs subclass holding a PickupNotifications value, which the write-only
 * SelectedPickupNotification setter stores in its private field for the event's receivers.
 */
using System;

namespace RalreLia.WesternUnion.Views
{
    public class PickupNotificationSelectedEventArg : EventArgs
    {
        private PickupNotifications selectedPickupNotificationsValue;

        public PickupNotificationSelectedEventArg(PickupNotifications selectedPickupNotifications)
        {
        }

        public PickupNotifications SelectedPickupNotification { set => selectedPickupNotificationsValue = value; }
    }
}
