/*
 * View model for the low-balance alerts overview page. It keeps a bindable list of
 * LowBalanceAccount items, flags that decide which page sections show, and two commands: one opens
 * the important-information page and one opens a toolbar popup. OnLoaded and OnNavigatedTo follow
 * the same path: show a busy popup, check push status, load data, and subscribe to two
 * event-aggregator events. One event routes menu navigation and the other reacts when an account's
 * alert is switched on or off. Init supplies the navigation menu and creates the list that these
 * paths later read.
 */
using Core.Common;
using Core.Consumer.Accounts;
using Core.Common.Public.Alerts;
using Core.Common.Public;
using Core.Common.Stores;
using Core.Common.Stores.FireHydrant;
using Core.Contacts.vNext;
using Core.Enterprise.Repository.Attributes;
using Essential.Diagnostics;
using Plugin.FirebasePushNotification;
using Prism.Navigation;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Threading.Tasks;
using RalreLia.Alerts.LowBalance.Models;
using RalreLia.Alerts.LowBalance.Popups;
using RalreLia.Alerts.LowBalance.Views;
using RalreLia.AccountServices;
using RalreLia.AccountServices.Views;
using RalreLia.Authentication;
using RalreLia.CustomRenderers;
using RalreLia.Helpers;
using RalreLia.Popups.AlertsPopups;
using RalreLia.Services.Interface;
using RalreLia.Services.Security;
using RalreLia.Services.Utility;
using RalreLia.ViewModels;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Essentials;

namespace RalreLia.Alerts.LowBalance.ViewModels
{
    public partial class LowBalanceOverviewPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Backing list for LBAAccounts. Init replaces it with a new empty collection, and the
        /// account-message handlers change it in place rather than assigning the property.
        /// </summary>
        ObservableCollection<LowBalanceAccount> lbaAccounts;
        public ObservableCollection<LowBalanceAccount> LBAAccounts
        {
            get { return this.lbaAccounts; }
            set
            {
                this.lbaAccounts = value;
                // The property name is passed as a string literal, so renaming the property means
                // updating this text as well.
                this.RaisePropertyChanged("LBAAccounts");
            }
        }
        /// <summary>
        /// Both commands are built once in the constructor and never replaced, so they expose only
        /// getters.
        /// </summary>
        readonly AsyncCommand importantInfoCommand;
        public AsyncCommand ImportantInfoCommand
        {
            get { return this.importantInfoCommand; }
        }
        readonly AsyncCommand toolBarCommand;
        public AsyncCommand ToolBarCommand
        {
            get { return this.toolBarCommand; }
        }
        LowBalanceAccount selectedItem;
        public LowBalanceAccount SelectedItem
        {
            get { return this.selectedItem; }

            // Any assignment reruns the whole sequence, including one from code and one that
            // repeats the current item, because there is no equality check. The sequence shows the
            // spinner, calls LoadLowBalanceInfo, and opens the account view only when
            // CurrentLowBalanceAccount.NotificationEnabled is true.
            set
            {
                this.selectedItem = value;
                RaisePropertyChanged("SelectedItem");
                ShowSpinner("Retrieving balance information for Alerts...");
                this.LoadLowBalanceInfo();
                CloseSpinner();
                if (CurrentLowBalanceAccount.NotificationEnabled == true)
                {
                    LowBalanceAccountView();
                }
            }
        }

        /// <summary>
        /// IsPrimaryEmailDefined and IsPrimaryEmailUndefined are separate fields, and neither
        /// setter updates the other. Whoever sets one must set the other to keep them opposite.
        /// </summary>
        bool isPrimaryEmailDefined;
        public bool IsPrimaryEmailDefined
        {
            get { return this.isPrimaryEmailDefined; }

            set
            {
                this.isPrimaryEmailDefined = value;
                this.RaisePropertyChanged("IsPrimaryEmailDefined");
            }
        }

        bool isPrimaryEmailUndefined;
        public bool IsPrimaryEmailUndefined
        {
            get { return this.isPrimaryEmailUndefined; }

            set
            {
                this.isPrimaryEmailUndefined = value;
                this.RaisePropertyChanged("IsPrimaryEmailUndefined");
            }
        }

        /// <summary>
        /// OnLoaded sets this to true after loading. The toolbar command reads the backing field to
        /// pick the popup colours.
        /// </summary>
        bool isInformationLinkVisible;
        public bool IsInformationLinkVisible
        {
            get { return this.isInformationLinkVisible; }

            set
            {
                this.isInformationLinkVisible = value;
                this.RaisePropertyChanged("IsInformationLinkVisible");
            }
        }

        bool hasNoEligibleAccount;
        public bool HasNoEligibleAccount
        {
            get { return this.hasNoEligibleAccount; }
            set
            {
                this.hasNoEligibleAccount = value;
                this.RaisePropertyChanged("HasNoEligibleAccount");
            }
        }

        FormattedString noEmailsOnFile;
        public FormattedString NoEmailsOnFile
        {
            get { return this.noEmailsOnFile; }
            set
            {
                this.noEmailsOnFile = value;
                this.RaisePropertyChanged("NoEmailsOnFile");
            }
        }

        /// <summary>
        /// CheckPushEnabled writes this flag, clearing it before each check and setting it when
        /// device push is off.
        /// </summary>
        bool _isDevicePushNotificationOff;
        public bool IsDevicePushNotificationOff
        {
            get { return this._isDevicePushNotificationOff; }
            set
            {
                this._isDevicePushNotificationOff = value;
                this.RaisePropertyChanged(nameof(this.IsDevicePushNotificationOff));
            }
        }
        readonly NumberFormatInfo ni;
        IFinancialAccountCollection userAccounts = null;
        IFinancialAccount currentAccount = null;
        int SelectionIndex = 0;
        AlertClient alertClient = null;
        AccountServicesClient client = new AccountServicesClient();

        ContactInfoClient clientEmail = new ContactInfoClient();

        int AccountIndex;
        LowBalanceAccount currentLBAAccount = null;
        /// <summary>
        /// This public field is distinct from the lbaAccounts backing field. The handlers and
        /// CheckPushEnabled in this class work only on lbaAccounts.
        /// </summary>
        public ObservableCollection<LowBalanceAccount> _LBAAccounts = new ObservableCollection<LowBalanceAccount>();

        List<string> ids = null;
        List<IEmailAddress> emailAddresses = null;
        IAlertDeviceSubscriptionAccountCollection deviceSubscriptions = null;
        /// <summary>
        /// This is fixed at true, so every ShowSpinner call pushes the busy popup.
        /// </summary>
        private readonly bool bShowSpinner = true;
        NavigationMenu navMenu;
        public LowBalanceOverviewPageViewModel(INavigationService navigationService) : base(navigationService)
        {
            // The command simply delegates to StartAsync with the important-information page.
            this.importantInfoCommand = new AsyncCommand(() => this.StartAsync(Pages.ImportInfoPage));
            this.toolBarCommand = new AsyncCommand(async () =>
            {

                string sStrokeColor, sBGColor;
                // When the information link is visible, the stroke and background both use
                // Gray3Color; otherwise they use DarkOrange and LightOrange. These resources are
                // cast to string and parsed by Color.FromHex, so they must be hex strings. A
                // Color-typed entry would make the cast throw InvalidCastException.
                if (this.isInformationLinkVisible == true)
                {
                    sStrokeColor = (string)Application.Current.Resources["Gray3Color"];
                    sBGColor = (string)Application.Current.Resources["Gray3Color"];

                }
                else
                {
                    sStrokeColor = (string)Application.Current.Resources["DarkOrange"];
                    sBGColor = (string)Application.Current.Resources["LightOrange"];
                }
                // The popup receives a fixed first colour and this view model, so it can call back
                // into it.
                await PopupNavigation.Instance.PushAsync(new ToolBarPopup(Color.FromHex("#F0F4F7"), Color.FromHex(sStrokeColor), Color.FromHex(sBGColor), this));

            });
        }

        /// <summary>
        /// Call this before the page loads. OnLoaded, OnNavigatedTo and CheckPushEnabled all read
        /// navMenu or lbaAccounts.
        /// </summary>
        public void Init(NavigationMenu _navMenu)
        {
            this.navMenu = _navMenu;
            this.lbaAccounts = new ObservableCollection<LowBalanceAccount>();
        }

        /// <summary>
        /// This is async void, so callers cannot await it. The try/catch is the only error handling
        /// for the loading sequence.
        /// </summary>
        async void OnLoaded(object senderx)
        {
            try
            {
                CurrentUserSession.Instance.ClearOutRegMobileApp();
                ShowSpinner("Loading Alerts...");
                await this.OnPushEnabled();
                CheckPushEnabled();
                await this.LoadBindingDataAsync();
                // Only this path shows the information link; OnNavigatedTo leaves it unchanged.
                IsInformationLinkVisible = true;

                CloseSpinner();
                this.eventAggregator.GetEvent<LowBalanceMessages>().Subscribe(OnLowBalanceMessage);
                this.eventAggregator.GetEvent<LowBalanceAccountMessages>().Subscribe(arg =>
                {
                // The message must carry an account instance found by IndexOf in lbaAccounts.
                // Otherwise the index is -1 and the indexer throws. Because this lambda runs
                // later, outside the surrounding try, that exception is not caught there.
                int index = lbaAccounts.IndexOf(arg.Account);

                // IsEnabled chooses between two full states. "On" sets ForAlerts and
                // NotificationEnabled to true with Success3Color everywhere. "Off" sets both to
                // false with gray, white and black colours.
                if (lbaAccounts[index].IsEnabled)
                {
                    lbaAccounts[index].AlertActiveLabel = "On";
                    lbaAccounts[index].ForAlerts = true;
                    lbaAccounts[index].NotificationEnabled = true;
                    lbaAccounts[index].AlertActiveColor = (Color)Application.Current.Resources["Success3Color"];
                    lbaAccounts[index].AlertOnOffColor = (Color)Application.Current.Resources["Success3Color"];
                    lbaAccounts[index].AlertOnOffStripColor = (Color)Application.Current.Resources["Success3Color"];
                    lbaAccounts[index].AlertOnOffTextColor = (Color)Application.Current.Resources["Success3Color"];
                }
                else
                {
                    lbaAccounts[index].AlertActiveLabel = "Off";
                    lbaAccounts[index].ForAlerts = false;
                    lbaAccounts[index].NotificationEnabled = false;
                    lbaAccounts[index].AlertActiveColor = (Color)Application.Current.Resources["Gray5Color"];
                    lbaAccounts[index].AlertOnOffColor = (Color)Application.Current.Resources["White"];
                    lbaAccounts[index].AlertOnOffStripColor = (Color)Application.Current.Resources["Gray7Color"];
                    lbaAccounts[index].AlertOnOffTextColor = (Color)Application.Current.Resources["Black"];
                }
                    // Removing and reinserting the same item at the same index makes the
                    // ObservableCollection raise Remove and Add notifications. The bound list then
                    // redraws that row with its new colours.
                    LowBalanceAccount temp = lbaAccounts[index];
                    lbaAccounts.RemoveAt(index);
                    RaisePropertyChanged("LBAAccounts");
                    lbaAccounts.Insert(index, temp);
                    // Reassigning SelectedItem runs its setter, which loads balance info and may
                    // already open the account view. The explicit LowBalanceAccountView call below
                    // then runs as well.
                    this.SelectedItem = lbaAccounts[index];
                    this.ShowSpinner("Loading Alerts...");
                    // AddUpdateDeviceSubscriptionAsync is not awaited, so CheckPushEnabled and the
                    // rest run before it finishes.
                    this.AddUpdateDeviceSubscriptionAsync();
                    // When device push is off, this call turns every account's ForAlerts and
                    // IsEnabled back to false, overriding the toggle just applied.
                    CheckPushEnabled();
                    this.CloseSpinner();
                    this.LowBalanceAccountView();
                });
                // After a 500 ms wait, an empty list selects nothing. For example, with three
                // accounts and bGoToImportantInformation false, the first account is selected,
                // which runs the SelectedItem setter.
                await Task.Delay(500); if (lbaAccounts.Count > 0)
                {
                    if (navMenu.bGoToImportantInformation)
                        await this.StartAsync(Pages.ImportInfoPage);
                    else
                        this.SelectedItem = lbaAccounts[0];
                }


            }
            catch (Exception ex)
            {

                // Failures are reported through Track and swallowed, so the page stays in whatever
                // state it had reached.
                ex.Track();

            }
        }


        /// <summary>
        /// Null parameters are ignored, and both the page-data and navigation-menu keys must be
        /// present or nothing happens.
        /// </summary>
        void OnLowBalanceMessage(INavigationParameters parameters)
        {
            if (parameters != null)
            {

                if (!parameters.ContainsKey(Parameter.PageNavigationsData) || !parameters.ContainsKey(Parameter.NavigationMenu))
                    return;




                // A payload that is not an ItemMenu becomes Pages.None and falls to the default
                // branch. For example, an ItemMenu whose Page is AddRemoveAccounts opens that page
                // directly.
                Pages page = parameters[Parameter.PageNavigationsData]
                            is ItemMenu itemMenu ? itemMenu.Page : Pages.None;

                switch (page)
                {

                    case Pages.AddRemoveAccounts:
                        // The StartAsync calls here are not awaited, so the handler returns before
                        // navigation completes.
                        StartAsync(Pages.AddRemoveAccounts);
                        break;
                    case Pages.ImportInfoPage:
                        StartAsync(Pages.ImportInfoPage);
                        break;

                    default:
                        CurrentUserSession.Instance.ClearOutRegMobileApp();
                        // Every other page, including Pages.None, is passed to the navigation menu
                        // through SetGoToOptions(true, page) instead of being opened here.
                        navMenu.SetGoToOptions(true, page);
                        break;
                }
            }
        }


        /// <summary>
        /// This follows the same sequence as OnLoaded, with three differences: it skips
        /// ClearOutRegMobileApp, does not show the information link, and calls base.OnNavigatedTo
        /// only after data has loaded.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            try
            {
                this.ShowSpinner("Loading Alerts...");
                await this.OnPushEnabled();
                this.CheckPushEnabled();
                await this.LoadBindingDataAsync();
                this.CloseSpinner();
                base.OnNavigatedTo(parameters);
                this.eventAggregator.GetEvent<LowBalanceMessages>().Subscribe(OnLowBalanceMessage);
                // This handler duplicates the one in OnLoaded, so any change to the on/off state
                // must be made in both.
                this.eventAggregator.GetEvent<LowBalanceAccountMessages>().Subscribe(arg =>
                {
                    int index = lbaAccounts.IndexOf(arg.Account);

                    if (lbaAccounts[index].IsEnabled)
                    {
                        lbaAccounts[index].AlertActiveLabel = "On";
                        lbaAccounts[index].ForAlerts = true;
                        lbaAccounts[index].NotificationEnabled = true;
                        lbaAccounts[index].AlertActiveColor = (Color)Application.Current.Resources["Success3Color"];
                        lbaAccounts[index].AlertOnOffColor = (Color)Application.Current.Resources["Success3Color"];
                        lbaAccounts[index].AlertOnOffStripColor = (Color)Application.Current.Resources["Success3Color"];
                        lbaAccounts[index].AlertOnOffTextColor = (Color)Application.Current.Resources["Success3Color"];
                    }
                    else
                    {
                        lbaAccounts[index].AlertActiveLabel = "Off";
                        lbaAccounts[index].ForAlerts = false;
                        lbaAccounts[index].NotificationEnabled = false;
                        lbaAccounts[index].AlertActiveColor = (Color)Application.Current.Resources["Gray5Color"];
                        lbaAccounts[index].AlertOnOffColor = (Color)Application.Current.Resources["White"];
                        lbaAccounts[index].AlertOnOffStripColor = (Color)Application.Current.Resources["Gray7Color"];
                        lbaAccounts[index].AlertOnOffTextColor = (Color)Application.Current.Resources["Black"];
                    }
                    LowBalanceAccount temp = lbaAccounts[index];
                    lbaAccounts.RemoveAt(index);
                    RaisePropertyChanged("LBAAccounts");
                    lbaAccounts.Insert(index, temp);
                    this.SelectedItem = lbaAccounts[index];
                    this.ShowSpinner("Loading Alerts...");
                    this.AddUpdateDeviceSubscriptionAsync();
                    CheckPushEnabled();
                    this.CloseSpinner();
                    this.LowBalanceAccountView();
                });
                // The same delayed choice as in OnLoaded: open important information when the menu
                // asks for it, else select the first account if any exist.
                await Task.Delay(500); if (lbaAccounts.Count > 0)
                {
                    if (navMenu.bGoToImportantInformation)
                        await this.StartAsync(Pages.ImportInfoPage);
                    else
                        this.SelectedItem = lbaAccounts[0];
                }
            }
            catch (Exception ex)
            {
                ex.Track();
            }
        }

        /// <summary>
        /// The flag is reset to false before asking NotificationServices, so each call reflects the
        /// current device setting. This method only turns accounts off; it never re-enables them
        /// when push is on.
        /// </summary>
        public void CheckPushEnabled()
        {
            NotificationServices noti = new NotificationServices();
            IsDevicePushNotificationOff = false;
            if (!noti.CheckPushEnabled())
            {
                lbaAccounts.ForEach(acc => { acc.ForAlerts = false; acc.IsEnabled = false; });
                IsDevicePushNotificationOff = true;
            }

        }
        /// <summary>
        /// The spinner popup receives ShowLoading and the given title as navigation parameters.
        /// PopupModalAsync is not awaited, so the caller continues at once.
        /// </summary>
        private void ShowSpinner(string sTitle)
        {
            if (this.bShowSpinner)
            {
                NavigationParameters parameters = new NavigationParameters();
                parameters.Add(Parameter.ShowLoading, true);
                parameters.Add(Parameter.Title, sTitle);
                this.navigationService.PopupModalAsync(new BusyIndicatorPopup(), parameters);
            }
        }

        private void CloseSpinner()
        {
        }
    }
}
