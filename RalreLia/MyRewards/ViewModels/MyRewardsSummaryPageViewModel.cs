/*
 * Drives the rewards summary screen: it loads the customer's accounts, picks one, fetches that
 * account's rewards and fills three tabs with rewards, how-it-works and activity views. Initialize
 * must run first, because it creates the rewards client, the commands and the tab collection that
 * everything else uses. OnNavigatedTo then decides from the navigation parameters and the
 * IBPSManager and CommonAppSettings flags whether to reload accounts, rewards or just the
 * selection. Picking another account in the dropdown runs AccountSelectionChangedCommand, which
 * calls GetRewards and rebuilds the tab contents. GetRewards sets the shared IsNoRewardsReturned,
 * IsClosedAccount and AccountRewards, and the selection handler reads them straight afterwards.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Bank.Online.Accounts;
using Online.Consumer.Rewards;
using Syncfusion.XForms.ComboBox;
using Syncfusion.XForms.TabView;
using RalreLia.AccountServices;
using RalreLia.MyRewards.Models;
using RalreLia.MyRewards.Views;
using RalreLia.Resources;
using RalreLia.ViewModels;
using RalreLia.Views;
using RalreLia.Views.Components;
using RalreLia.Utility;
using Prism.Commands;
using Xamarin.CommunityToolkit.ObjectModel;
using static RalreLia.Views.AccountTabPage;
using Prism.Navigation;
using SelectionChangedEventArgs = Syncfusion.XForms.ComboBox.SelectionChangedEventArgs;


namespace RalreLia.MyRewards.ViewModels
{
    /// <summary>
    /// Every bindable property follows the same pattern: a private field, and a setter that goes
    /// through the base class's SetProperty so the view is told about changes.
    /// </summary>
    public class MyRewardsSummaryPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Created in Initialize; GetRewards and GetAccounts use it, so neither may run before
        /// Initialize has run.
        /// </summary>
        AccountRewardsClient client;
        /// <summary>
        /// Holds three tabs in a fixed order: index 0 account benefits, 1 how it works, 2 activity.
        /// The selection handler writes TabItems[0] to TabItems[2] directly.
        /// </summary>
        TabItemCollection _tabItems;
        public TabItemCollection TabItems
        {
            get => _tabItems;
            set => SetProperty(ref _tabItems, value);
        }

        /// <summary>
        /// Set from outside; the code in this class never reads it.
        /// </summary>
        double _screenWidth;
        public double ScreenWidth
        {
            get => _screenWidth;
            set => SetProperty(ref _screenWidth, value);
        }

        /// <summary>
        /// Replaced as a whole by GetAccounts, never edited in place. The selection handler and
        /// OnNavigatedTo index it and count it.
        /// </summary>
        ObservableCollection<Account> _accounts;
        public ObservableCollection<Account> Accounts
        {
            get => _accounts;
            set => SetProperty(ref _accounts, value);
        }

        /// <summary>
        /// Last rewards result that GetRewards built. The selection handler clears it before each
        /// fetch, so a failed fetch leaves it null rather than showing the previous account's
        /// rewards.
        /// </summary>
        AccountRewards _accountRewards;
        public AccountRewards AccountRewards
        {
            get => _accountRewards;
            set => SetProperty(ref _accountRewards, value);
        }

        /// <summary>
        /// True only when there is more than one account to choose from; it is recomputed after
        /// each account load or selection.
        /// </summary>
        bool _isDropdownVisible;
        public bool IsDropdownVisible
        {
            get => _isDropdownVisible;
            set => SetProperty(ref _isDropdownVisible, value);
        }

        /// <summary>
        /// Set by GetRewards and then read by the selection handler to decide whether to run the
        /// eligibility check.
        /// </summary>
        bool _isNoRewardsReturned;
        public bool IsNoRewardsReturned
        {
            get => _isNoRewardsReturned;
            set => SetProperty(ref _isNoRewardsReturned, value);
        }

        /// <summary>
        /// Filled from the closed flag on the account-rewards response. GetRewards skips the
        /// online-banking reward lookup while this is true.
        /// </summary>
        bool _isClosedAccount;
        public bool IsClosedAccount
        {
            get => _isClosedAccount;
            set => SetProperty(ref _isClosedAccount, value);
        }

        /// <summary>
        /// Computed on each read from the closed flag; it has no field of its own.
        /// </summary>
        public bool IsActiveAccount => !_isClosedAccount;

        /// <summary>
        /// Cleared at the start of each load and set to true only when OnNavigatedTo reaches its
        /// end without an exception.
        /// </summary>
        bool _isLoaded;
        public bool IsLoaded
        {
            get => _isLoaded;
            set => SetProperty(ref _isLoaded, value);
        }

        /// <summary>
        /// Receives the combo box's selection event; the handler reads only arg.Value.
        /// </summary>
        AsyncCommand<SelectionChangedEventArgs> _accountSelectionChangedCommand;
        public AsyncCommand<SelectionChangedEventArgs> AccountSelectionChangedCommand
        {
            get => _accountSelectionChangedCommand;
            set => SetProperty(ref _accountSelectionChangedCommand, value);
        }

        /// <summary>
        /// Note that this command navigates back to the overview; it does not switch to a tab.
        /// </summary>
        AsyncCommand _goToAccountBenifitTab;
        public AsyncCommand GoToAccountBenifitTabCommand
        {
            get => _goToAccountBenifitTab;
            set => SetProperty(ref _goToAccountBenifitTab, value);
        }

        AsyncCommand _goToHowItWorksTab;
        public AsyncCommand GoToHowItWorksTabCommand
        {
            get => _goToHowItWorksTab;
            set => SetProperty(ref _goToHowItWorksTab, value);
        }

        AsyncCommand _goToMyActivityTab;
        public AsyncCommand GoToMyActivityTabCommand
        {
            get => _goToMyActivityTab;
            set => SetProperty(ref _goToMyActivityTab, value);
        }

        AsyncCommand<object> _tabSelectionChangedCommand;
        public AsyncCommand<object> TabSelectionChangedCommand
        {
            get => _tabSelectionChangedCommand;
            set => SetProperty(ref _tabSelectionChangedCommand, value);
        }

        AsyncCommand _closeCommand;
        public AsyncCommand CloseCommand
        {
            get => _closeCommand;
            set => SetProperty(ref _closeCommand, value);
        }

        /// <summary>
        /// Tab index bound to the tab view: 0 benefits, 1 how it works, 2 activity.
        /// </summary>
        int _selectedTopTabsIndex;
        public int SelectedTabIndex
        {
            get => _selectedTopTabsIndex;
            set => SetProperty(ref _selectedTopTabsIndex, value);
        }

        /// <summary>
        /// Always reset to the "TELRETORBlue" application resource at every load and selection.
        /// </summary>
        Xamarin.Forms.Color _tab1Color;
        public Xamarin.Forms.Color Tab1Color
        {
            get => _tab1Color;
            set => SetProperty(ref _tab1Color, value);
        }

        /// <summary>
        /// Current account, matched against Accounts by Id, not by reference: some paths build a
        /// new Account holding only an Id.
        /// </summary>
        Account _selectedItem;
        public Account SelectedItem
        {
            get => _selectedItem;
            set => SetProperty(ref _selectedItem, value);
        }

        /// <summary>
        /// Copy of the previous SelectedItem, taken just before the selection handler replaces it.
        /// </summary>
        Account lastSelectedItem;
        public Account LastSelectedItem
        {
            get => lastSelectedItem;
            set => SetProperty(ref lastSelectedItem, value);
        }

        /// <summary>
        /// Written only on the local-sync path of the selection handler, just before it navigates
        /// away.
        /// </summary>
        string defaultAccountId;

        /// <summary>
        /// No setup happens here; the client, commands and tabs are built in Initialize.
        /// </summary>
        public MyRewardsSummaryPageViewModel(INavigationService navigationService)
            : base(navigationService)
        {}

        /// <summary>
        /// Builds every command. Initialize calls it once, before any binding can run them.
        /// </summary>
        private void InitializeCommands()
        {
            // The command returns as soon as the work is queued on the main thread; it does not
            // wait for the loading inside.
            AccountSelectionChangedCommand = new AsyncCommand <SelectionChangedEventArgs> (async (arg) => {
                // A null selection skips all loading, and the command only clears IsBusy.
                if(arg.Value != null)
                {                    
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                    {
                        // When a local sync is pending, the selection does not load rewards. It
                        // clears the sync flag and opens AccountTabPage instead.
                        if (IBPSManager.Instance.IsLocalSyncNeeded)
                        {
                            defaultAccountId = arg.Value.ToString();
                            IBPSManager.Instance.IsLocalSyncNeeded = false;
                            await NavigationService.NavigateAsync(nameof(AccountTabPage));

                        }
                        else
                        {
                            // Resets the screen for the new account: first tab, not loaded, and a
                            // title built from the value's text, for example "1234 Summary" for Id
                            // "1234".
                            IsLoaded = false;
                            SelectedTabIndex = 0;
                            Title = $"{arg.Value} Summary";
                            // Keeps the outgoing selection before SelectedItem is replaced with a
                            // new Account holding only the chosen Id.
                            LastSelectedItem = SelectedItem;
                            SelectedItem = new Account() { Id = arg.Value.ToString() };
                            // Saves the choice without waiting for it. GetAccounts later restores
                            // this stored Id first, and the finally block saves it again with an
                            // await.
                            ResourceService.SaveValueAsync("SelectedDefaultAccount", arg.Value.ToString());

                            HideFooterMenu = true;
                            IsBusy = true;
                            try
                            {
                                // Cleared first so that the flags and the eligibility check below
                                // see only this fetch's result.
                                AccountRewards = null;
                                // Needs arg.Value to be an Account. Any other type makes this line
                                // throw, and the catch block below shows the error alert.
                                await GetRewards((arg.Value as Account).Id);
                                // When the stored "@bank.simulatorMode" value reads as "1", the
                                // flags are forced to closed with rewards returned, and the
                                // eligibility pass is skipped.
                                if (ResourceService.GetValueAsync("@bank.simulatorMode").ToString().Equals("1"))
                                {
                                    IsNoRewardsReturned = false;
                                    IsClosedAccount = true;
                                }
                                else
                                {
                                    // The eligibility pass runs only when GetRewards raised one of
                                    // the two flags and still produced a rewards object.
                                    if ((IsNoRewardsReturned || IsClosedAccount) && AccountRewards != null)
                                    {
                                        if (IsNoRewardsReturned)
                                        {
                                            // These are the property ids that mark an account as
                                            // ineligible. The comparison is case-sensitive, unlike
                                            // the "ELIGIBILITY" sub-feature id, which ignores
                                            // case.
                                            string[] eligibilityArray = { "IneligibleCode", "IneligibleReason", "GradeCode" };

                                            // Scans every sub-feature. For example, a sub-feature
                                            // "eligibility" that carries a "GradeCode" property
                                            // sets the rewards' no-rewards flag to true; if none
                                            // matches, the flag stays as it was.
                                            foreach (var subFeature in AccountRewards.SubFeatures)
                                            {
                                                if (subFeature.Id.Equals("ELIGIBILITY", StringComparison.InvariantCultureIgnoreCase))
                                                {
                                                    if (subFeature.PropertySet != null)
                                                    {
                                                        foreach (var property in subFeature.PropertySet)
                                                        {
                                                            if (eligibilityArray.Contains(property.Id))
                                                            {
                                                                AccountRewards.IsNoRewardsReturned = true;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Reached only when the account is closed and rewards
                                            // were returned, so the model is marked as having
                                            // rewards.
                                            AccountRewards.IsNoRewardsReturned = false;
                                        }
                                        // Copies the screen flags and the selected account onto
                                        // the model, so the view built from it can show the closed
                                        // or ineligible state.
                                        AccountRewards.IsClosedAccount = IsClosedAccount;
                                        AccountRewards.Account = (Account)arg.Value;
                                        // Fills the first tab with the flagged model before the
                                        // shared field is cleared.
                                        TabItems[0].Content = new AccountRewardsView(AccountRewards);
                                        AccountRewards = null;
                                        GC.Collect();
                                        AccountRewards = null;
                                        IsBusy = false;
                                    }
                                }
                                // These steps run on every non-failing path. All three tab views
                                // are rebuilt with this view model as their binding context.
                                Tab1Color = (Xamarin.Forms.Color)Xamarin.Forms.Application.Current.Resources["TELRETORBlue"];
                                // Uses whatever AccountRewards holds at this point, which is null
                                // after the eligibility pass above.
                                TabItems[0].Content = new AccountRewardsView(AccountRewards) { BindingContext = this };
                                TabItems[1].Content = new HowItWorksView() { BindingContext = this };
                                TabItems[2].Content = new YourActivityView2() { BindingContext = this };
                                // For example, with two accounts the dropdown shows; with one
                                // account it hides.
                                IsDropdownVisible = Accounts.Count > 1;
                            }
                            catch
                            {
                                // Any failure in the load shows one generic error alert; the
                                // finally block still runs after it.
                                await DisplayAlertAsync(Dictionary.MESSAGE_ERROR, Dictionary.UNKNOWN_ERROR, Dictionary.BTN_OK);
                                HideFooterMenu = false;
                                IsBusy = false;
                            }
                            finally
                            {
                                // Runs even after a failure, so the chosen Id is always stored and
                                // the footer and busy state are always restored.
                                await ResourceService.SaveValueAsync("SelectedDefaultAccount", arg.Value.ToString());
                                HideFooterMenu = false;
                                IsBusy = false;
                            }

                        }

                    });

                }
                // Runs right after the work is queued, so it does not mark the end of the queued
                // load.
                IsBusy = false;
            });

            // Goes back to the overview, passing this view model.
            GoToAccountBenifitTabCommand = new AsyncCommand (async () => 
           await NavigationService.NavigateToOverviewBackAsync(this));

            // Each of these two commands only moves the tab index (1 or 2); the tab view follows
            // through its binding to SelectedTabIndex.
            GoToHowItWorksTabCommand = new AsyncCommand(async () => SelectedTabIndex = 1);

            GoToMyActivityTabCommand = new AsyncCommand(async () => SelectedTabIndex = 2);

            // Accepts either a plain int index or the tab view's own selection event; any other
            // argument changes nothing.
            TabSelectionChangedCommand = new AsyncCommand<object>( (arg) =>
            {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    if (arg is int index)
                    {
                        SelectedTabIndex = index;
                    }
                    else if (arg is Syncfusion.XForms.TabView.SelectionChangedEventArgs tabArg)
                    {
                        SelectedTabIndex = tabArg.Index;
                    }
                });
                // Finishes at once; the index is set later, on the main thread.
                return Task.CompletedTask;
            });

            // Navigates back only if the user confirms the prompt; choosing the second button
            // keeps the popup open.
            CloseCommand = new AsyncCommand(async () =>
            {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(async () => {
                    if (await DisplayAlertAsync("", "Are you sure you want to close this popup?", "CLOSE POPUP", "NO, CONTINUE"))
                    {
                        await NavigationService.GoBackAsync();
                    }
                });
            });
        }

        /// <summary>
        /// Runs once before OnNavigatedTo. It prepares the busy state, the first tab and the three
        /// empty tabs. Any exception stops setup at the failing step without a message.
        /// </summary>
        public override void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
            try
            {
                Title = "Summary";
                IsLoaded = false;
                // The client must exist before the commands or any loading run.
                client = new AccountRewardsClient();
                // Commands are built before IsBusy and the tabs change, so a view bound early
                // finds them in place.
                InitializeCommands();
                IsBusy = true;
                HideFooterMenu = true;
                IsBackupCodeForOTPLoginEnable = false;
                EnableBiometricsOnOTPLogin = false;
                SelectedTabIndex = 0;
                Tab1Color = (Xamarin.Forms.Color)Xamarin.Forms.Application.Current.Resources["TELRETORBlue"];
                // The order of the three tabs added here sets the indices 0, 1 and 2 that the
                // commands and the selection handler use.
                TabItems = new TabItemCollection();
                AddTabItem("Account Benefits");
                AddTabItem("How It Works");
                AddTabItem("My Activity");
            }
            catch { }
        }

        /// <summary>
        /// Runs on every arrival at the page. A first visit or a forced refresh loads everything;
        /// otherwise the navigation parameters pick a narrower reload. The finally block always
        /// clears busy, footer hiding and the refresh request.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            HideFooterMenu = true;
            // This only checks whether "tabbed" is present; the tab index is set back to 0 a few
            // lines below in every case.
            bool tabbed = parameters.TryGetValue("tabbed", out bool val);
            if (!tabbed)
            {
                SelectedTabIndex = 0;
            }
            try
            {
                IsLoaded = false;
                SelectedTabIndex = 0;
                Tab1Color = (Xamarin.Forms.Color)Xamarin.Forms.Application.Current.Resources["TELRETORBlue"];
                IsDropdownVisible = false;
                // An optional "message" or "error" parameter is shown as an alert before any
                // loading starts.
                if (parameters.TryGetValue("message", out string message))
                {
                    await DisplayAlertAsync(Dictionary.MESSAGE_ERROR, message, Dictionary.BTN_OK);
                }

                if (parameters.TryGetValue("error", out AppException appException))
                {
                    AppError error = new AppError(appException.Message, ErrorType.SERVICE);
                    await DisplayAlertAsync(Dictionary.MESSAGE_ERROR, error.Message, Dictionary.BTN_OK);
                }

                // Full load, used when no common data has been received yet or a refresh was
                // requested: header buttons, common features, accounts, then the rewards of the
                // first account in the list.
                if (!CommonAppSettings.Instance.IsDataReceived || IsRefreshScreen)
                {
                    await SetupHeaderButtons();
                    await ReadCommonFeatures();
                    await GetAccounts();
                    
                    // Uses Accounts[0] rather than the SelectedItem that GetAccounts picked, so it
                    // needs at least one account to exist.
                    await GetRewards(Accounts[0].Id);
                }
                else
                {
                    // Coming back from another page reloads the accounts and forces the selection
                    // to the first one.
                    if (parameters.TryGetValue("isBack", out bool result))
                    {
                        await ReadCommonFeatures();
                        await GetAccounts();
                        if (Accounts != null)
                        {
                            SelectedItem = Accounts[0];
                        }
                    }
                    else if (parameters.TryGetValue("resetData", out IBankAccount ibankAccount))
                    {
                        // On a reset, after reloading, the first cancelled account that is still
                        // listed gets the passed bank account attached and becomes the selection.
                        await ReadCommonFeatures();
                        await GetAccounts();
                        if (IBPSManager.Instance.CanceledAccounts.Any(x => Accounts.Any(y => y.Id == x.Id)))
                        {
                            var account = IBPSManager.Instance.CanceledAccounts.FirstOrDefault(x => Accounts.Any(y => y.Id == x.Id));
                            if (account != null)
                            {
                                account.Account = ibankAccount;
                                SelectedItem = account;
                            }
                        }
                    }
                    else 
                    {
                        // A pairing result only reloads the account list.
                        if (parameters.TryGetValue("IsPaired", out object pairSelectedAccount))
                        {
                            await GetAccounts();
                        }
                        else if (!parameters.TryGetValue("AccountDetails", out object accountDetails))
                        {
                            // When after adding account if you click on Backbutton
                            if (ResourceService.TryGetValueAsync("IsAccountAdded", out bool isAccountAdded) && isAccountAdded)
                            {
                                // The "IsAccountAdded" flag is cleared before reloading, so the
                                // list is fetched once per added account.
                                await ResourceService.SaveValueAsync("IsAccountAdded", false);
                                await GetAccounts();
                            }
                        }
                    }


                    // A pending update without a reload request only refreshes dropdown
                    // visibility, re-assigns the selection and clears the update flag.
                    if (IBPSManager.Instance.HasAnyUpdate && !IBPSManager.Instance.ReloadSummaryPageData && !CommonAppSettings.Instance.UpdateCurrentDefaultAccount)
                    {
                        IsDropdownVisible = Accounts.Count > 1;
                        SelectedItem = SelectedItem;

                        IBPSManager.Instance.HasAnyUpdate = false;
                    }
                    else if (IBPSManager.Instance.ReloadSummaryPageData && CommonAppSettings.Instance.UpdateCurrentDefaultAccount)
                    {
                        // A reload request together with a default-account change refetches the
                        // accounts, returns to the first tab and selects the first account.
                        await GetAccounts();
                        IBPSManager.Instance.ReloadSummaryPageData = false;
                        SelectedTabIndex = 0;
                        var localAccount = Accounts.FirstOrDefault();
                        SelectedItem = localAccount != null ? localAccount : Accounts[0];
                    }
                }
                // Reached only when every step above has succeeded.
                IsLoaded = true;

                GC.Collect();

            }
            catch (Exception ex)
            {
                await DisplayAlertAsync(Dictionary.MESSAGE_ERROR, Dictionary.UNKNOWN_ERROR, Dictionary.BTN_OK);
                HideFooterMenu = false;
            }
            finally
            {
                // Runs on both success and failure, so the next arrival takes the full-load path
                // only if something sets IsRefreshScreen again.
                IsBusy = false;
                HideFooterMenu = false;
                IsRefreshScreen = false;
            }
        }

        /// <summary>
        /// Fetches rewards for one account on a worker thread and stores the outcome in
        /// AccountRewards, IsNoRewardsReturned and IsClosedAccount. Then, when online banking is
        /// on, it sets IBPSManager's RewardAccount. Every exception is swallowed, so callers see
        /// only the state it managed to set.
        /// </summary>
        async Task GetRewards(string accountNumber)
        {
            await Task.Run(async () =>
            {
                try
                {
                    // An empty Id, or one containing a space, falls back to the last account's Id.
                    // For example, the text "Select Account" resolves to Accounts.Last().
                    IConsumerAccount consumerInfo = new ConsumerAccount
                    {
                        Id = (string.IsNullOrEmpty(accountNumber) || accountNumber.Contains(" ")) ? Accounts.Last().Id : accountNumber
                    };
                    var response = await client.GetRewardsAsync(consumerInfo, CommonAppSettings.Instance.SelectedOrganization);
                    // The type of the response picks the branch. The list anomaly and the single
                    // anomaly are tested first; any other successful response is treated as a
                    // plain rewards response.
                    if (response.IsSuccessful)
                    {
                        switch (response)
                        {
                            case AccountRewardsListResponseAnomaly anomaly:
                                {
                                    // Each item that carries both "ACCOUNT" and "EXTERNALSYSTEM"
                                    // features and any "BiodataIsActive" property is a candidate.
                                    // The last candidate whose property converts to true becomes
                                    // AccountRewards.
                                    foreach (var item in anomaly.RewardsList)
                                    {
                                        if ((item.Features.ToList().Exists(a => a.Id.Equals("ACCOUNT")) && item.Features.ToList().Exists(b => b.Id.Equals("EXTERNALSYSTEM")))
                                            && (item.Features.ToList().Exists(c => c.PropertySet.ToList().Exists(p => p.Id.Equals("BiodataIsActive")))))
                                        {
                                            if (item.Features.SelectMany(x => x.PropertySet).Any(x => x.Id.Equals("BiodataIsActive",StringComparison.InvariantCultureIgnoreCase) && Convert.ToBoolean(x.Value)))
                                            {
                                                AccountRewards = new Models.AccountRewards(item);
                                            }

                                        }
                                        else
                                        {
                                            // In this branch the flag can only be set true, never
                                            // cleared, so an earlier true value stays.
                                            IsNoRewardsReturned = true;
                                        }
                                    }
                                    break;
                                }
                            case AccountRewardsResponseAnomaly anomaly:
                                {
                                    // Same feature test as the list branch, but for a single
                                    // result.
                                    if ((anomaly.Features.ToList().Exists(a => a.Id.Equals("ACCOUNT")) && anomaly.Features.ToList().Exists(b => b.Id.Equals("EXTERNALSYSTEM")))
                                        && (anomaly.Features.ToList().Exists(c => c.PropertySet.ToList().Exists(p => p.Id.Equals("BiodataIsActive")))))
                                    {
                                        if (anomaly.Features.SelectMany(x => x.PropertySet).Any(x => x.Id.Equals("BiodataIsActive",StringComparison.InvariantCultureIgnoreCase) && Convert.ToBoolean(x.Value)))
                                        {
                                            // A second call for the same account reads its closed
                                            // state; only the anomaly response type changes
                                            // IsClosedAccount.
                                            var rewardResponse = await
                                                client.GetAccountRewardsAsync((Account)anomaly.Parameters,
                                                anomaly.OrganizationId);

                                            switch (rewardResponse)
                                            {
                                                case AccountRewardsResponseAnomaly reward:
                                                    IsClosedAccount = reward.Account.IsClosed;
                                                    break;
                                                default:
                                                    {
                                                        var result = (IAccountRewardsListResponse)rewardResponse;
                                                        break;
                                                    }
                                            }

                                            AccountRewards = new Models.AccountRewards(anomaly);
                                            // This break leaves the outer switch, so an active
                                            // account never reaches the no-rewards assignment
                                            // below.
                                            break;
                                        }
                                    }
                                    // Reached when the features are missing or BiodataIsActive is
                                    // false.
                                    IsNoRewardsReturned = true;
                                    break;
                                }
                            default:
                                {
                                    var result = (AccountRewardsResponse)response;
                                    // In the plain response the external-system state is a
                                    // ready-made flag; when it is set, the no-rewards flag is
                                    // cleared and the closed state is fetched as in the anomaly
                                    // branch.
                                    if (result.IsExternalSystemActive)
                                    {
                                        IsNoRewardsReturned = false;

                                        var rewardResponse = await
                                                client.GetAccountRewardsAsync(result.Account,
                                                response.OrganizationId);

                                        switch (rewardResponse)
                                        {
                                            case AccountRewardsResponseAnomaly reward:
                                                IsClosedAccount = reward.Account.IsClosed;
                                                break;
                                            default:
                                                {
                                                    var resultReward = (IAccountRewardsListResponse)rewardResponse;
                                                    break;
                                                }
                                        }

                                        AccountRewards = new Models.AccountRewards(result);
                                    }
                                    else
                                    {
                                        IsNoRewardsReturned = true;
                                    }
                                    break;
                                }
                        }
                    }
                    else
                    {
                        // A failed response shows its message as the alert title, with an empty
                        // body.
                        await DisplayAlertAsync(response.Message, string.Empty, Dictionary.BTN_OK);
                        HideFooterMenu = false;
                    }
                    // Runs after both success and failure, but is skipped for closed accounts.
                    if (CommonAppSettings.Instance.IsOnlineBankingEnabled && !IsClosedAccount)
                    {
                        if (client != null)
                        {
                            ConsumerAccount consumerAccount = new ConsumerAccount()
                            {
                                CustomerId = CommonAppSettings.Instance.UserLoginId,
                                MemberId = CommonAppSettings.Instance.MemberLoginId
                            };
                            // Looks up rewards for every account of the logged-in customer and
                            // member in the selected organization.
                            var rewardsResponse = await client.GetAccountsRewardAsync(consumerAccount, CommonAppSettings.Instance.SelectedOrganization);
                            if (rewardsResponse.IsSuccessful)
                            {
                                try
                                {
                                    switch (rewardsResponse)
                                    {
                                        case AccountRewardsListResponseAnomaly listResponse:
                                            {
                                                // The match target is IBPSManager's selected account
                                                // number, unless that is empty or still "Select
                                                // Account"; then it is the first loaded account's
                                                // Id. If nothing matches, RewardAccount keeps its
                                                // old value.
                                                if (listResponse.RewardsList.FirstOrDefault(x => x.Account.Id.Equals(!string.IsNullOrEmpty(IBPSManager.Instance.SelectedAccountNumber) &&
                                                    IBPSManager.Instance.SelectedAccountNumber != "Select Account" ? IBPSManager.Instance.SelectedAccountNumber : Accounts.FirstOrDefault()?.Id)) is IAccountRewardsResponse reward)
                                                {
                                                    IBPSManager.Instance.RewardAccount = reward.Account;
                                                }
                                                break;
                                            }
                                        // A single rewards response gives its account directly.
                                        case var reward when reward is AccountRewardsResponse:
                                            {
                                                IBPSManager.Instance.RewardAccount = ((AccountRewardsResponse)rewardsResponse).Account;
                                                break;
                                            }
                                        default:
                                            {
                                                // Any other response type clears RewardAccount.
                                                IBPSManager.Instance.RewardAccount = null;
                                                break;
                                            }
                                    }

                                }
                                catch (Exception ex)
                                {

                                }
                            }
                        }
                    }
                }
                catch { }
            });
        }       

        /// <summary>
        /// Loads the customer's accounts into Accounts and picks the initial SelectedItem. The
        /// stored choice comes first, then IBPSManager's default account, then rules that differ
        /// for business and consumer users. A failed call shows the response message and leaves
        /// Accounts as it was.
        /// </summary>
        async Task GetAccounts()
        {
            var response = await client.GetAccountsAsync(new ConsumerAccount() { CustomerId = CommonAppSettings.Instance.UserLoginId, MemberId = CommonAppSettings.Instance.MemberLoginId }, CommonAppSettings.Instance.SelectedOrganization);
            if (response.IsSuccessful)
            {
                // Copies only Id and Name into new Account objects; the source entries are not
                // kept.
                Accounts = new ObservableCollection<Account>(response.Accounts.Select(a => new Account() { Id = a.Id, Name = a.Name }));
                if (Accounts != null && Accounts.Count > 0)
                {
                    // The saved "SelectedDefaultAccount" wins only if it still appears in the new
                    // list.
                    if (ResourceService.TryGetValueAsync("SelectedDefaultAccount", out string selectedAccount) && Accounts.Any(x => x.Id == selectedAccount))
                    {
                        SelectedItem = Accounts.FirstOrDefault(x => x.Id.Equals(selectedAccount));
                    }
                    else if (!string.IsNullOrEmpty(IBPSManager.Instance.DefaultAccountNumber))
                    {
                        // FirstOrDefault gives null when the default number is not in the list,
                        // which leaves no selection.
                        SelectedItem = Accounts.FirstOrDefault(x => x.Id.Equals(IBPSManager.Instance.DefaultAccountNumber));
                    }
                    else
                    {
                        if (CommonAppSettings.Instance.IsBusiness)
                        {
                            // Business users get the most recently created account from
                            // IBPSManager's list. First() needs that list to be non-empty.
                            var account = IBPSManager.Instance.Accounts.OrderByDescending(x => x.CreatedOn).Take(1).First();

                            // Only a BankAccount supplies a name; otherwise the new Account has an
                            // empty Name.
                            if (account is BankAccount bankAccount)
                            {
                                SelectedItem = new Account()
                                {
                                    Id = bankAccount.Id,
                                    Name = bankAccount.Name
                                };
                            }
                            else
                            {
                                SelectedItem = new Account()
                                {
                                    Id = account.Id,
                                    Name = string.Empty
                                };
                            }
                        }
                        else
                        {
                            // Checks for a primary, paired account whose rewards feature has a
                            // non-empty "CNSNT_EVENT_PROC" or "CNSNT_TERMS_CNDTNS_ASRT" property.
                            bool HasRewardableConsentIndicator = IBPSManager.Instance.Accounts.Exists(x => x.Features.Any(x1 => x1.Id.Equals(Dictionary.FEATURE_REWARDS) && x1.PropertySet.Any(y => ((y.Id.Equals("CNSNT_EVENT_PROC") || y.Id.Equals("CNSNT_TERMS_CNDTNS_ASRT")) && !string.IsNullOrEmpty(y.Value.ToString())))) && x.IsPrimary && x.IsPaired);
                            if (HasRewardableConsentIndicator)
                            {
                                // The pick itself takes the first primary account with such a
                                // property and then finds the loaded entry with the same Id.
                                SelectedItem = Accounts.FirstOrDefault(x => x.Id.Equals(IBPSManager.Instance.Accounts.FirstOrDefault(x1 => x1.IsPrimary &&
                                x1.Features.Any(x2 => x2.Id.Equals(Dictionary.FEATURE_REWARDS) && x2.PropertySet.Any(y => (y.Id.Equals("CNSNT_EVENT_PROC") || y.Id.Equals("CNSNT_TERMS_CNDTNS_ASRT")) && !string.IsNullOrEmpty(y.Value.ToString())))).Id));
                            }
                            else
                            {
                                // Same property test, but only for paired accounts, without the
                                // primary requirement.
                                bool HasHighestBalanceRewardable = IBPSManager.Instance.Accounts.Exists(x => x.Features.Any(x1 =>
                                    x1.Id.Equals(Dictionary.FEATURE_REWARDS) &&
                                    x1.PropertySet.Any(y => ((y.Id.Equals("CNSNT_EVENT_PROC") || y.Id.Equals("CNSNT_TERMS_CNDTNS_ASRT")) && !string.IsNullOrEmpty(y.Value.ToString())))) && x.IsPaired);

                                if (HasHighestBalanceRewardable)
                                {
                                    // Takes the highest-balance account with the property. For
                                    // example, with balances 500 and 900, the 900 account is
                                    // chosen.
                                    SelectedItem = Accounts.FirstOrDefault(x => x.Id.Equals(IBPSManager.Instance.Accounts.OrderByDescending(x1 => x1.Balance).FirstOrDefault(x1 => x1.Features.Any(x2 => x2.Id.Equals(Dictionary.FEATURE_REWARDS) && x2.PropertySet.Any(y => (y.Id.Equals("CNSNT_EVENT_PROC") || y.Id.Equals("CNSNT_TERMS_CNDTNS_ASRT")) && !string.IsNullOrEmpty(y.Value.ToString())))).Id));
                                }
                                else
                                {
                                    // The last fallback, which comes down to the first account in
                                    // the list.
                                    SelectedItem = Accounts.FirstOrDefault(x => x.Id.Equals(Accounts.FirstOrDefault()?.Id));
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // A failed call keeps the previous Accounts and SelectedItem.
                await DisplayAlertAsync(Dictionary.MESSAGE_ERROR, response.Message, Dictionary.BTN_OK);
            }
              
        }

    }
}
