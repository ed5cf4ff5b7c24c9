/*
 * Backs the send-money recipient page, whose commands each move to another modal page. Every
 * command sets IsBusy, awaits a 10 ms delay and then navigates; if anything throws, IsBusy is
 * cleared and the exception goes to App.ShowError. The view-all, add-contact and selection
 * commands also reset the two refresh flags first. The selection command forwards the chosen
 * recipients to the selected-contacts page as a navigation parameter.
 */
using Core.Consumer.P2P.Recipients;
using Prism.Events;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static RalreLia.Constants;
using RalreLia.SendMoney.Models;
using RalreLia.SideMenu.Views;
using RalreLia.ViewModels;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using NavigationParameters = Prism.Navigation.NavigationParameters;

namespace RalreLia.SendMoney.ViewModels
{
    public class SendMoneySendToViewModel : ViewModelBase
    {
        private readonly AsyncCommand _ViewAllContactsCommand;
        private readonly AsyncCommand _CloseCommand;
        private readonly AsyncCommand _AddContactCommand;
        private readonly AsyncCommand<object> _SelectionCommand;
        private List<SendMoneyContacts> _contactsList;
        private readonly SendMoneyClient client;

        /// <summary>
        /// Both flags are set to false by every command except CloseCommand before the page is
        /// left.
        /// </summary>
        bool bPassRefeshToCallerOnClose = false;
        bool bPassRefeshContactsToCallerOnClose = false;

        public AsyncCommand ViewAllContactsCommand { get; }
        public AsyncCommand CloseCommand{ get; }
        public AsyncCommand AddContactCommand { get; }
        public AsyncCommand<object> SelectionCommand { get; }
        /// <summary>
        /// Write-only; the assigned list is kept in _contactsList.
        /// </summary>
        public List<SendMoneyContacts> ContactsList
        {
            set
            {
                _contactsList = value;
            }
        }

        #region Constructor

        public SendMoneySendToViewModel(INavigationService navigationService, IEventAggregator eventAggregator) : base(navigationService)
        {
            Title = "Send money";

            client = new SendMoneyClient();

            // IsBusy is cleared only in the catch block, so after a successful navigation it is
            // left true.
            ViewAllContactsCommand = new AsyncCommand(async () =>
            {
                try
                {
                    bPassRefeshToCallerOnClose = false;
                    bPassRefeshContactsToCallerOnClose = false;

                    IsBusy = true;
                    await Task.Delay(10);

                    // Opens the recipient search page modally on top of this one.
                    await this._NavigationService.NavigateAsync(PageAccountTransfersScreen.SendMoney_SearchRecipientsPage, useModalNavigation: true, animated: true);
                }
                catch (Exception ex)
                {
                    IsBusy = false;
                    App.ShowError(ex);
                }
            });

            // Unlike the other commands, this one leaves both refresh flags unchanged and pops the
            // modal page.
            CloseCommand = new AsyncCommand(async () =>
            {
                try
                {
                    IsBusy = true;
                    await Task.Delay(10);

                    await this._NavigationService.GoBackAsync(useModalNavigation: true);
                }
                catch (Exception ex)
                {
                    IsBusy = false;
                    App.ShowError(ex);
                }
            });

            AddContactCommand = new AsyncCommand(async () =>
            {
                try
                {
                    bPassRefeshToCallerOnClose = false;
                    bPassRefeshContactsToCallerOnClose = false;

                    IsBusy = true;
                    await Task.Delay(10);

                    // Opens the add-contacts page modally.
                    await this._NavigationService.NavigateAsync(PageAccountTransfersScreen.SendMoney_AddContacts, useModalNavigation: true, animated: true);
                }
                catch (Exception ex)
                {
                    IsBusy = false;
                    App.ShowError(ex);
                }
            });

            // The parameter must be a List<IRecipient>: any other type throws
            // InvalidCastException, which the catch block reports, while null passes the cast and
            // is forwarded as null.
            SelectionCommand = new AsyncCommand<object>(async (obj) =>
            {
                try
                {
                    bPassRefeshToCallerOnClose = false;
                    bPassRefeshContactsToCallerOnClose = false;

                    IsBusy = true;

                    List<IRecipient> selectedrecipientlist;
                    selectedrecipientlist = (List<IRecipient>)obj;
                    NavigationParameters param = new NavigationParameters();
                    // The list travels under the key selectedcontact.
                    param.Add("selectedcontact", selectedrecipientlist);
                    await Task.Delay(10);
                    // Navigates without animation, unlike the other two forward commands.
                    await this._NavigationService.NavigateAsync(PageAccountTransfersScreen.SendMoney_SelectedContacts, useModalNavigation: true, parameters: param, animated: false);
                }
                catch (Exception ex)
                {
                    IsBusy = false;
                    App.ShowError(ex);
                }
            });
        }
        #endregion

        #region Public Methods

        public void LoadContactData(IReadOnlyList<IRecipient> _contacts)
        {
        }
        #endregion

        #region Lifecycle

        /// <summary>
        /// Only defers to the base implementation.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
        }

        /// <summary>
        /// Adds nothing to the base teardown.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();
        }
        #endregion
    }
}
