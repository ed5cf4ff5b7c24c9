/*
 * Holds pickup-notification choices twice: once as a private flat collection, and once as a public
 * observable collection of Grouping<string, bool, Notification>. It also holds a footer visibility
 * flag and a first item. Each setter only assigns its field and raises no change notification.
 */
using System.Collections.ObjectModel;

using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Prism.Navigation;
using RalreLia.Resources;
using RalreLia.WesternUnion.Models;
using RalreLia.Helpers;
using RalreLia.Views.WesternUnion;

namespace RalreLia.WesternUnion.ViewModels
{
    public class WUPickupNotificationSelectionViewModel : BaseWesternUnionViewModel
    {
        ObservableCollection<Notification> notifications;
        ObservableCollection<Grouping<string, bool, Notification>> groupedNotifications;

        private bool isTransferListFooterVisible;
        private Notification firstItem;

        public ObservableCollection<Grouping<string, bool, Notification>> GroupedNotifications
        {
            get { return groupedNotifications; }

            set
            {
                groupedNotifications = value;
            }
        }

        /// <summary>
        /// Counts the flat notifications field rather than GroupedNotifications. It throws
        /// NullReferenceException while that field is null.
        /// </summary>
        public int NumberOfTransactions
        {
            get { return notifications.Count; }
        }


        /// <summary>
        /// A plain flag that nothing in this class sets or reads.
        /// </summary>
        public bool IsTransferListFooterVisible
        {
            get { return isTransferListFooterVisible; }
            
            set
            {
                    isTransferListFooterVisible = value;
            }
        }

        public Notification FirstItem
        {
            get { return firstItem; }

            set
            {
                firstItem = value;
            }
        }

    }
}
