/*
 * Drives a screen that lists recent send-money contacts, with an "Add person" entry pinned at the
 * top. On navigation it fetches recent recipients from the send-money client. It stores the full
 * list in contactsList with the placeholder at position 0 and hands that list to the bound
 * ContactsList source. Search text changes rebuild the bound source by filtering the full list on
 * display name, keeping the placeholder first. The commands open the compose, edit-contacts and
 * add-contacts screens, passing the tapped contact or the selection in navigation parameters.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Core.Consumer.P2P.Recipients;
using ffimageloading = FFImageLoading.Forms;
using Xamarin.CommunityToolkit.ObjectModel;
using Prism.Navigation;
using RalreLia.SendMoney.Models;
using RalreLia.SendMoney.Common;
using Xamarin.CommunityToolkit.Core;
using RalreLia.Helpers;
using RalreLia.Helpers.Constants;
using System.Runtime.CompilerServices;
using Prism.Events;
using RalreLia.Helpers.Events;
using Syncfusion.ListView.XForms;
using RalreLia.Common.Utils;
using System.Linq;
using RalreLia.ViewModels;
using RalreLia.Views;
using Core.Consumer.P2P.Models;

namespace RalreLia.SendMoney.ViewModels
{
    public class SendMoneyViewContactsViewModel : ViewModelBase
    {
        #region Members
        bool bIsModified;
        private readonly AsyncCommand closeCommand;
        private readonly AsyncCommand newContactCommand;
        private readonly AsyncCommand<ItemSelectionChangedEventArgs> editContactCommand;
        private readonly AsyncCommand<object> sendMoneyCommand;
        private readonly AsyncCommand<object> editContactButtonCommand;
        private readonly AsyncCommand<object> textChangedCommand;

        /// <summary>
        /// Full, unfiltered list from the last load, with the placeholder at index 0; search
        /// filtering reads from it and puts the placeholder back afterwards.
        /// </summary>
        public ObservableCollection<SendMoneyContacts> contactsList;
        /// <summary>
        /// The list currently bound to the view, set through the ContactsList setter; after a
        /// search it holds only the matching contacts plus the placeholder.
        /// </summary>
        private ObservableCollection<SendMoneyContacts> contactItemSource;
        private object selectedItem;
        private bool noContactsStackIsVisible;
        private bool bPassRefeshToCallerOnClose;  //We will pass a true if user changes anything to let the calling function know have to reload the data
        private SendMoneyClient client = new SendMoneyClient();
        private string searchText;
        private bool bPaymentUpdate;
        #endregion

        public bool IsModified
        {
            set => bIsModified = value;
        }
        public AsyncCommand CloseCommand
            => closeCommand;

        public AsyncCommand NewContactCommand
            => newContactCommand;

        public AsyncCommand<ItemSelectionChangedEventArgs> EditContactCommand
            => editContactCommand;

        public AsyncCommand<object> SendMoneyCommand
            => sendMoneyCommand;

        public AsyncCommand<object> EditContactButtonCommand
            => editContactButtonCommand;

        public AsyncCommand<object> TextChangedCommand
            => textChangedCommand;

        public ObservableCollection<SendMoneyContacts> ContactsList
        {
            set => SetProperty(ref contactItemSource, value);
        }
        public object SelectedItem
        {
            set => SetProperty(ref selectedItem, value);
        }
        public bool NoContactsStackIsVisible
        {
            set => SetProperty(ref noContactsStackIsVisible, value);
        }

        /// <summary>
        /// Reads the bound source rather than the full list, so it reflects whatever ContactsList
        /// was last set to.
        /// </summary>
        public bool ContactListViewIsVisible => contactItemSource.IsNotNullAndNotEmpty();


        public SendMoneyViewContactsViewModel(INavigationService navigationService, IEventAggregator eventAggregator)
            : base(navigationService)
        {

            closeCommand = new AsyncCommand(NavigateToBackView);

            this.sendMoneyCommand = new AsyncCommand<object>(onSendMoneyTappedAsync);
            this.newContactCommand = new AsyncCommand(onAddContactsTappedAsync);
            textChangedCommand = new AsyncCommand<object>(onSfTextChangedAsync);
            this.editContactButtonCommand = new AsyncCommand<object>(onEditContactButtonTappedAsync);
            this.editContactCommand = new AsyncCommand<ItemSelectionChangedEventArgs>(onContactTappedAsync);
        }


        /// <summary>
        /// Only a successful response changes the lists; on failure the bound source and IsBusy are
        /// left as they were.
        /// </summary>
        private void LoadRecentRecipientsAndPayments(P2PContactResponse response)
        {
            if (response.IsSuccessful == true)
            {
                response.IfSuccess(data =>
                {
                    System.Diagnostics.Debug.WriteLine("LoadRecentRecipientsAndPayments:" + "\nstart");

                    contactsList = new ObservableCollection<SendMoneyContacts>(data.Items);
                    System.Diagnostics.Debug.WriteLine("LoadRecentRecipientsAndPayments:" + "\ncontactsList.Count" + contactsList.Count);
                    // An Index of -1 marks the synthetic "Add person" entry, which is kept first
                    // so it shows at the top of the list.
                    SendMoneyContacts addContactItem = new SendMoneyContacts
                    {
                        DisplayName = "Add person",
                        Index = -1
                    };
                    contactsList.Insert(0, addContactItem);
                    ContactsList = contactsList;
                    IsBusy = false;
                });
            }
        }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // Awaited before the flags below are reset, so visibility is computed from the freshly
            // loaded source.
            P2PContactResponse response = await client.RecipientsAndLastPayments(Helpers.Constants.APIConstants.GetP2PRecentContacts);

            LoadRecentRecipientsAndPayments(response);

            System.Diagnostics.Debug.WriteLine("SendMoneyViewContactsViewModel:OnNavigatedTo" + "\nresponse");
            bIsModified = false;
            bPassRefeshToCallerOnClose = false;

            // Must follow LoadRecentRecipientsAndPayments. After a successful load the source
            // holds at least the placeholder, so the empty-state panel depends on whether that
            // load populated the source.
            NoContactsStackIsVisible = !ContactListViewIsVisible;


        }

        public override void Destroy()
        {
            base.Destroy();

            NoContactsStackIsVisible = false;
        }
        /// <summary>
        /// Acts only when the command parameter is a SendMoneyContacts; any other value is ignored.
        /// </summary>
        async Task onSendMoneyTappedAsync(object obj)
        {
            SendMoneyContacts result = obj as SendMoneyContacts;
            if (result != null)
            {
                NavigationParameters nav = new NavigationParameters();
                nav.Add(CommonNavigationParams.TransferOrigin, result);

                await NavigationService.NavigateAsync(nameof(SendMoneyComposeView), nav, useModalNavigation: true);

                // The analytics event is recorded only after the modal navigation call completes.
                AnalyticsHelper.TrackEvent(P2PConstants.P2P_SEND_MONEY_CONTACTS, P2POrigin.RecentContacts.GetDescription());
            }
        }

        async Task onEditContactButtonTappedAsync(object obj)
        {
            NavigationParameters navParams = GetNavigationParameters();

            await NavigationService.NavigateAsync(nameof(SendMoneyEditContactsView), navParams);
        }

        async Task onContactTappedAsync(ItemSelectionChangedEventArgs obj)
        {
            var nav = new NavigationParameters();
            nav.Add(CommonNavigationParams.Origin, P2PNavigationOrigins.P2PSendMoneyModal);
            // Passes the selection change's AddedItems collection as it is, rather than a single
            // contact.
            nav.Add(CommonNavigationParams.Data, obj.AddedItems);
            nav.Add(CommonNavigationParams.From, (int)P2POrigin.RecentContacts);
            await this.NavigationService.NavigateAsync(nameof(SendMoneyAddContactsView), nav, useModalNavigation: true);
        }
        async Task onAddContactsTappedAsync()
        {
            var navigationParameters = new NavigationParameters();
            navigationParameters.Add(CommonNavigationParams.From, (int)P2POrigin.RecentContacts);
            await NavigationService.NavigateAsync(nameof(SendMoneyAddContactsView), navigationParameters, useModalNavigation: true);
        }
        async Task onSfTextChangedAsync(object obj)
        {
            if (obj is Xamarin.Forms.TextChangedEventArgs args)
            {
                var searchText = args.NewTextValue;

                // Nothing is filtered until a load has created the full list.
                if (contactsList == null)
                    return;

                // Drops the placeholder before filtering, so "Add person" can never match the
                // search or be duplicated; on an empty list ElementAtOrDefault yields null and
                // nothing is removed.
                contactsList.Remove(contactsList.ElementAtOrDefault(0));
                var displayList = new ObservableCollection<SendMoneyContacts>(contactsList);
                // When the text is null or empty, the display list stays a copy of the whole list
                // without the placeholder.
                if (string.IsNullOrEmpty(searchText) == false)
                {
                    // Case-insensitive substring match on DisplayName that skips contacts with no
                    // name. For example, with a full list of Anna and Ben, the text "AN" matches
                    // only Anna.
                    var filteredSearch = contactsList.Where((contactsFilter) => (contactsFilter.DisplayName != null && contactsFilter.DisplayName.ToLower().ToString().Contains(searchText.ToLower()))).Select((contactFound) => contactFound);
                    displayList = new ObservableCollection<SendMoneyContacts>(filteredSearch);

                }
                // The bound source is set before the placeholder is added; because it is the same
                // observable instance, the insert below still shows up at the top.
                ContactsList = displayList;

                SendMoneyContacts addContactItem = new SendMoneyContacts
                {
                    DisplayName = "Add person",
                    Index = -1
                };

                displayList.Insert(0, addContactItem);
                // Restores the full list to its loaded shape, for example Add person, Anna, Ben,
                // while the displayed list becomes Add person, Anna.
                contactsList.Insert(0, addContactItem);
            }
        }
    }
}
