/*
 * Shows the selected account's transactions in a list and hosts the related actions: search,
 * filter, statements, Loc details and opening a certificate account. Data arrives through
 * Mediator: OnAppearing registers RefreshTransactions and CheckDepositProfile for their endpoints
 * and requests the deposit profile. RefreshAcounts binds an account summary and requests the
 * transaction search, and RefreshTransactions caches the result in transactions and rebuilds the
 * list's ItemsSource. Search handlers filter that ItemsSource in place and restore it from the
 * cache, and StopLoading ends the loading state once data, an error or a search pass is done. The
 * remaining classes are list column views and a popup base page.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ComponentModel;

using Xamarin.Forms;
using RalreLia.Services;
using Bank.Online.Accounts;
using RalreLia.Controls;
using Bank.Online.Actions.SecurityService;
using RalreLia.Controls.Syncfusion;
using Syncfusion.ListView.XForms;
using RalreLia.Helpers;
using Analytics;
using Common.Testing;
using Newtonsoft.Json;
using RalreLia.Logging;
using static Bank.Online.Deposits.DepositEndpointResponse;
using Syncfusion.DataSource;
using Helpers.Transactions;
using Bank.Online.Deposits;
using static Syncfusion.ListView.XForms.LoadMoreOption;
using RalreLia.Deposits.Views;
using TD.Online.Deposits;
using RalreLia.Models;
using RalreLia.Deposits;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Rg.Plugins.Popup.Extensions;

namespace RalreLia.Transactions
{
    public partial class AccountActivityPage : BaseMainPage, IApiGeneralError<AccountSummaryResponse>
    {
        #region Properties

        /// <summary>
        /// Cache of the last transaction search result. RefreshTransactions refills it only when
        /// given a non-null message, so calls with null rebuild the list from this cache; search
        /// filtering reads it, and ListView_Refreshing empties it before reloading.
        /// </summary>
        private List<Transaction> transactions = new List<Transaction>();

        public event EventHandler<FilterEventArgs> FilterUpdated;

        /// <summary>
        /// Single Loc details view reused across toggles; ToggleLocDetails fills its data and flips
        /// its visibility, and LayoutControls blanks it out when scanning the children of
        /// downContent.
        /// </summary>
        private LocDetailsView locDetailsView = new LocDetailsView();

        /// <summary>
        /// Remembers the click handler currently attached to btnOpenCD so CheckDepositProfile can
        /// detach it before attaching a new one; otherwise each deposit profile response would add
        /// another handler and one tap would start the flow several times.
        /// </summary>
        private EventHandler openCDClickedHandler;

        /// <summary>
        /// Raised after every Loc details toggle, whether the details call succeeded or failed.
        /// </summary>
        public event EventHandler LocDetailsToggled;

        #endregion Properties

        #region ctor

        /// <summary>
        /// Sets the title, loads XAML and fonts, and adds two toolbar items: filter runs through a
        /// Command while statements uses the Clicked event, and each gets a ClassId to identify it.
        /// </summary>
        public AccountActivityPage() : base()
        {
            Title = "Transactions";
            InitializeComponent();
            Helpers.XFHelpers.SetFonts(this);

            var filterToolbarItem = new ToolbarItem();
            filterToolbarItem.Icon = "filter_toolbar_icon.png";
            filterToolbarItem.Command = new Command(this.OnFilterToolbarClicked);
            filterToolbarItem.ClassId = "ToolFilter";

            var statementItem = new ToolbarItem();
            statementItem.Icon = "statement_toolbar_icon.png";
            statementItem.Clicked += this.OnStatementToolbarClicked;
            statementItem.ClassId = "ToolEStatement";

            ToolbarItems.Add(filterToolbarItem);
            ToolbarItems.Add(statementItem);
        }
        #endregion

        protected override void OnAppearing()
        {
            // Registration runs on every appearance, including when OpenDepositAccount makes this
            // method the pop handler; the deposit profile request is sent only after its handler
            // is registered so the response has a receiver.
            Mediator.Instance.Register(this, RefreshTransactions, ApiEndPoints.TransactionSearch);
            Mediator.Instance.Register(this, CheckDepositProfile, ApiEndPoints.Deposits.DepositProfile);
            Mediator.SendMessage<object>(null, ApiEndPoints.Deposits.DepositProfile);
        }

        /// <summary>
        /// Guard wrapper around RefreshTransactions: a null or failed message only ends the loading
        /// state, whereas RefreshTransactions returns on error without doing so.
        /// </summary>
        private void GetTransactions(Api<TransactionSearchResponse> message, TransactionSearchResponse response)
        {
            if (message == null || message.Error)
            {
                this.StopLoading();
                return;
            }

            this.RefreshTransactions(message, response);
        }

        /// <summary>
        /// Group header built in code: a horizontal row with a bold 15-point label filling the
        /// width and a bold 13-point label pushed to the end, both with fixed text rather than
        /// bound values.
        /// </summary>
        public class GroupHeaderCell : ViewCell
        {
            public GroupHeaderCell()
            {
                var stackLayout = new StackLayout
                {
                    Padding = new Thickness(0, 4),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Orientation = StackOrientation.Horizontal
                };

                var dateDayColumnLabel = new Label()
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.Start,
                    TextColor = (Color)App.Current.Resources["Ad422c3"],
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 15,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };

                dateDayColumnLabel.Text = "Before Yesterday";

                var dateMonthColumnLabel = new Label()
                {
                    HorizontalOptions = LayoutOptions.End,
                    HorizontalTextAlignment = TextAlignment.Start,
                    TextColor = (Color)App.Current.Resources["Ad422c3"],
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 13,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };

                dateMonthColumnLabel.Text = "April 1, 1970";

                stackLayout.Children.Add(dateDayColumnLabel);
                stackLayout.Children.Add(dateMonthColumnLabel);

                View = stackLayout;
            }
        }
        /// <summary>
        /// Shows or hides the Loc details for the selected account and does nothing while the list
        /// is refreshing. Deposit accounts are wrapped so their branch code goes into the uri; for
        /// other accounts account stays null and string.Format writes an empty branch code.
        /// </summary>
        public void ToggleLocDetails()
        {
            if (this.listView.IsRefreshing == true)
                return;

            TypicalAccount account = null;

            if (AccountDetailsHelper.SelectedAccount is AccountSummaryDeposit)
            {
                account = new AccountActivityOverviewTruliteAccount(AccountDetailsHelper.SelectedAccount as AccountSummaryDeposit);
            }

            var uri = string.Format(ApiEndPoints.LocDetails, AccountDetailsHelper.SelectedAccount.AccountNumber, account?.BranchCode);

            // One-shot handler keyed by this uri. Visibility flips even when the call fails, so
            // the details still toggle with the data from the last success; the handler then
            // unregisters itself so the next toggle registers afresh.
            Mediator.Instance.Register(this, (Api<AccountLocDetailsResponse> message, AccountLocDetailsResponse response) =>
            {
                if (message.Error || response == null)
                {
                    // no-op so we can still show the account details
                }
                else
                {
                    this.locDetailsView.LocDetails = response;
                    this.locDetailsView.LocTransactions = message.Parameters;
                    this.locDetailsView.Account = account;
                }

                this.locDetailsView.IsVisible = !this.locDetailsView.IsVisible;
                this.LocDetailsToggled?.Invoke(this, EventArgs.Empty);

                Mediator.Instance.Unregister<AccountLocDetailsResponse>(uri);

                this.InvalidateLayout();
            }, uri);

            // The payload is the displayed transactions grouped by posting date, for example three
            // items on two days give two keys. The cast assumes ItemsSource is the
            // ObservableCollection<object> set by RefreshTransactions.
            Mediator.SendMessage<Dictionary<DateTime, List<Transaction>>>(null, uri, (this.listView.ItemsSource as ObservableCollection<object>).Where(o => o is Transaction).Cast<Transaction>().GroupBy(r => r.PostingDate.Date).ToDictionary(r => r.Key, r => r.ToList()));
        }

        private void LayoutControls()
        {
            // The full account details slider is expanded only when GetItemIndexInGroup maps the
            // list's DisplayItemIndex to 0.
            var nextOnScreenEndIndex = this.listView.GetItemIndexInGroup(new ItemInfo(this.listView.DisplayItemIndex, -1), out int subGroupIndex);

            var allCells = this.downContent.FindChildrenOfType<View>().ToArray();
            var locDetailsIndex = Array.IndexOf(allCells, this.locDetailsView);

            // The Loc details view is replaced by null in the array so it is not picked as the
            // last visible child.
            if (locDetailsIndex >= 0)
                allCells[locDetailsIndex] = null;

            var lastVisibleIndex = Array.LastIndexOf(allCells, allCells.Last(c => c == null || c.IsVisible));

            this.FullAccountDetailsSlider.IsExpanded = nextOnScreenEndIndex == 0;
        }

        /// <summary>
        /// Re-runs the layout whenever the list's refreshing state changes; StopLoading detaches
        /// this handler.
        /// </summary>
        private void ListView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == ListView.IsRefreshingProperty.PropertyName)
            {
                this.LayoutControls();
            }
        }

        /// <summary>
        /// Leaves search mode before navigating away: the Unfocused handler is detached first so
        /// OntxtsearchUnfocused does not also rebuild the list, then header size, amount zone and
        /// selection are reset. Its callers run it on every platform.
        /// </summary>
        private void iOSSearchHelper()
        {
            this.txtsearch.Unfocused -= this.OntxtsearchUnfocused;
            listView.HeaderSize = 0;
            this.OnBackButtonClicked();
            this.stcAmountZone1.IsVisible = true;
            this.listView.SelectedItem = null;
        }

        /// <summary>
        /// Filters the displayed list in place. For each posting date, as an ISO string, found
        /// among displayed transactions, every cached transaction of that date is tested on
        /// description, ignoring case, or on a TransactionNumber exactly equal to the lower-cased
        /// text. A match not yet shown is added and its date string removed; a match already shown
        /// puts the date string back if missing. A non-match is removed, and so is the date string
        /// once no displayed transaction has that date.
        /// </summary>
        private void SearchTransactions(string text)
        {
            var lowerText = text.ToLower();

            var headers = (this.listView.ItemsSource as ObservableCollection<object>)?.Where(o => o is Transaction).Cast<Transaction>().GroupBy(r => r.PostingDate.ISOString()).Select(r => r.Key);

            foreach (var header in headers)
            {
                foreach (var transaction in this.transactions.Where(tr => tr.PostingDate.ISOString() == header))
                {
                    if (transaction.Description.ToLower().Contains(lowerText) || transaction.TransactionNumber == lowerText)
                    {
                        if (!(this.listView.ItemsSource as IList).Contains(transaction))
                        {
                            (this.listView.ItemsSource as IList).Add(transaction);
                            (this.listView.ItemsSource as IList).Remove(header);
                        }
                        else
                        {
                            if (!(this.listView.ItemsSource as IList).Contains(header))
                            {
                                (this.listView.ItemsSource as IList).Add(header);
                            }
                        }
                    }
                    else
                    {
                        (this.listView.ItemsSource as IList)?.Remove(transaction);
                        if (!(this.listView.ItemsSource as IList).OfType<Transaction>().Any(i => i.PostingDate.ISOString() == header))
                        {
                            (this.listView.ItemsSource as IList).Remove(header);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the list from the cache. An error returns early, leaving refresh and loader as
        /// they are; a null message keeps the cache, which is how search handlers restore the full
        /// list; any other message replaces the cache with the response's transactions, or empties
        /// it when the response is null.
        /// </summary>
        private void RefreshTransactions(Api<TransactionSearchResponse> message, TransactionSearchResponse response)
        {
            if (message?.Error == true)
            {
                return;
            }

            if (message != null)
            {
                this.transactions.Clear();

                if (response != null)
                {
                    this.transactions.AddRange(response.Transactions);
                }
            }

            // Prior-day balances are computed over the whole cache before display, whether it was
            // refilled or reused.
            TransactionSearchResponse.GeneratePriorDayBalances(this.transactions);

            var nextFlagged = 0;

            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    // On iOS the group index of the item at DisplayItemIndex picks which date
                    // group's key goes first: for index 2 two groups are skipped and the third
                    // group's key is inserted at position 0, as the transaction itself or as its
                    // ToString text. An index past the last group yields a default pair with a
                    // null key, so nothing is inserted.
                    nextFlagged = this.listView.GetItemIndexInGroup(new ItemInfo(this.listView.DisplayItemIndex, -1), out int _);

                    KeyValuePair<object, ResultRange> pair = Transaction.GroupTransactionsByDate(this.transactions).Skip(nextFlagged).FirstOrDefault();

                    var adjustedList = this.transactions.Cast<Object>().ToList();
                    if (pair.Key is Transaction)
                        adjustedList.Insert(0, pair.Key);
                    else if (pair.Key != null)
                        adjustedList.Insert(0, pair.Key.ToString());
                    // A new collection replaces ItemsSource on each rebuild; the search and Loc
                    // handlers cast ItemsSource to ObservableCollection<object> and depend on that
                    // type.
                    this.listView.ItemsSource = new ObservableCollection<object>(adjustedList);

                    break;
                default:
                    this.listView.ItemsSource = new ObservableCollection<object>(this.transactions);
                    break;
            }

            // Ends an ongoing refresh and then the loading state after each successful rebuild.
            if (this.listView.IsRefreshing)
            {
                this.listView.IsRefreshing = false;
            }

            this.StopLoading();
        }


        /// <summary>
        /// Tracks the refresh analytics event, empties the cache and asks AccountDetailsHelper to
        /// reload the account details.
        /// </summary>
        private void ListView_Refreshing(object sender, EventArgs e)
        {
            Analytics.AnalyticsExtentions.TrackEventAction(AnalyticsService,
                ActionEvent.Create(AppActionEvents.Accounts_ActivityTab_Refresh));

            this.transactions.Clear();
            AccountDetailsHelper.ReloadAccountDetails();
        }
        private void ListView_ItemAppearing(object sender, ItemVisibilityEventArgs e)
        {

        }
        private void ListView_ItemDisappearing(object sender, ItemVisibilityEventArgs e)
        {

        }

        /// <summary>
        /// Handles an account summary: on error it ends refresh and loading. Otherwise it binds a
        /// SytadorDynamicAccount for the selected account, requests its transaction search and
        /// re-lays out the page; loading is stopped here only while ItemsSource is still null.
        /// </summary>
        private void RefreshAcounts(Api<AccountSummaryResponse> message, AccountSummaryResponse response)
        {
            if (message.Error)
            {
                this.listView.IsRefreshing = false;
                this.StopLoading();
                return;
            }
            try
            {
                var selectedAccountDetails = AccountDetailsHelper.SelectedAccount;
                this.BindingContext = new SytadorDynamicAccount(false, selectedAccountDetails, response,AccountDetailsHelper.SelectedAccountIndex);
                // The uri is formatted from the current time, 120, 0 and the selected account's id
                // prefix and number; Convert.ToInt32 throws on an id it cannot convert, and the
                // catch then only stops the loader.
                var transactionsCallUri = string.Format(ApiEndPoints.TransactionSearch, DateTime.Now,120 , 0, AccountDetailsHelper.SelectedAccount.IdPrefix, AccountDetailsHelper.SelectedAccount.IdNumber);
                Mediator.SendMessage(Convert.ToInt32(AccountDetailsHelper.SelectedAccount.IdNumber), transactionsCallUri);
                this.LayoutControls();
                if (listView.ItemsSource == null)
                {
                    this.StopLoading();
                }
            }
            catch (Exception e)
            {
                this.StopLoading();
            }

            // Runs after the catch as well as after success, storing the account at the selected
            // index; the statement pages are given this field.
            this.account = response.Accounts[AccountDetailsHelper.SelectedAccountIndex];
        }

        /// <summary>
        /// Wires the Open CD button from the deposit profile; on error the Open CD icon and label
        /// are hidden and the button keeps its earlier handler.
        /// </summary>
        private void CheckDepositProfile(Api<DepositProfileResponse> message, DepositProfileResponse response)
        {
            if (message.Error)
            {
                this.iconOpenCD.IsVisible = false;
                this.labelOpenCD.IsVisible = false;
                return;
            }

            // The previous handler is removed before a new one is chosen, so exactly one handler
            // stays attached across repeated responses.
            this.btnOpenCD.Clicked -= this.openCDClickedHandler;
            if (response.DepositsTermsAccepted)
            {
                this.openCDClickedHandler = OpenDepositAccount;
            }
            else
            {
                // Without accepted terms a click first shows the terms popup, and accepting pops
                // it and continues into OpenDepositAccount. iOS uses PopupNavigation directly;
                // other platforms use the Navigation popup extension without animation.
                this.openCDClickedHandler = async (a, c) =>
                {
                    if (Device.RuntimePlatform == Device.iOS)
                    {
                        var termsPage = new DepositTermsAndConditionsPage(async (x, y) =>
                        {
                            await PopupNavigation.Instance.PopAsync();
                            OpenDepositAccount(this, EventArgs.Empty);
                        }
                        );

                        await PopupNavigation.Instance.PushAsync(termsPage);
                    }
                    else
                    {
                        await this.Navigation.PushPopupAsync(new DepositTermsAndConditionsPage(async (x, y) => {
                            await this.Navigation.PopPopupAsync();
                            OpenDepositAccount(this, EventArgs.Empty);
                        }), false);
                    }
                };
            }
            this.btnOpenCD.Clicked += this.openCDClickedHandler;
            // When the profile disallows it, the button is disabled and saved deposit account
            // creation is turned off in AccountDetailsHelper.
            if (!response.DepositAllowPmo)
            {
                this.btnOpenCD.IsEnabled = false;
                AccountDetailsHelper.CreateSavedDepositAccount = false;
            }
        }

        /// <summary>
        /// IApiGeneralError callback for account summary calls: ends the refresh and loading state
        /// so the loader does not stay up.
        /// </summary>
        public void OnApiGeneralError(Api<AccountSummaryResponse> message, AccountSummaryResponse response)
        {
            this.listView.IsRefreshing = false;
            this.StopLoading();
        }

        /// <summary>
        /// Ends the loading state: detaches ListView_PropertyChanged so refresh changes stop
        /// re-running LayoutControls, logs a debug marker, unbinds and hides the loader, and shows
        /// and enables the list. Several handlers call it, so it may run more than once.
        /// </summary>
        private void StopLoading()
        {
            this.listView.PropertyChanged -= ListView_PropertyChanged;
            DependencyService.Get<ILogger>().Log(new LogMessage()
            {
                Category = Category.Debug,
                Message = "ClosingLoader",
                LogPriority = LogPriority.Debug
            });
            this.loadingAcounts.Unbind();
            this.loadingAcounts.IsVisible = false;
            this.listView.IsVisible = true;
            this.listView.IsEnabled = true;
        }

        /// <summary>
        /// Shows the loader and hides the list without disabling it; StopLoading reverses both.
        /// </summary>
        private void ShowLoading()
        {
            this.loadingAcounts.IsVisible = true;
            this.listView.IsVisible = false;
        }

        /// <summary>
        /// Callback the filter page invokes once a filter is applied: resets search and the header
        /// text and sends ClearTransactionsMessage. If the search bar has text, the unfocus reset
        /// is run directly with null arguments after its handler is detached, then Filter_Tapped
        /// runs.
        /// </summary>
        private void OnFilterApplied(object sender)
        {
            this.OnBackButtonClicked();
            this.SendMessage(new ClearTransactionsMessage());
            this.labelTransactions.Text = "Transactions";
            this.stcAmountZone1.IsVisible = true;
            if (this.searchbaritem.Text != null)
            {
                this.txtsearch.Unfocused -= this.OntxtsearchUnfocused;
                this.OntxtsearchUnfocused(null, null);
            }
            this.Filter_Tapped(null, null);
          
        }

        /// <summary>
        /// Clears search state, then pushes the filter page without animation with OnFilterApplied
        /// as its callback.
        /// </summary>
        private async void OnFilterToolbarClicked(object sender)
        {
            this.iOSSearchHelper();
            await Navigation.PushAsync(new Transactions(OnClick: OnFilterApplied), false);
        }

        /// <summary>
        /// When StatementsCheck returns true nothing opens. Otherwise a SytadorPage on top of the
        /// navigation stack is popped first, and the saved setting chooses between the statement
        /// view and the setting checkbox page, both given the account stored by RefreshAcounts.
        /// </summary>
        private async void OnStatementToolbarClicked(object sender, EventArgs e)
        {
            this.iOSSearchHelper();
            SettingsCheck settingsch= new SettingsCheck();
            if(settingsch.StatementsCheck())
            {
                return;
            }
            if (this.Navigation.NavigationStack.Last() is SytadorPage)
            {
                await this.Navigation.PopAsync(false);
            }
            SettingCheckBoxService settingCheckBoxService = new SettingCheckBoxService();
            if (settingCheckBoxService.GetSettingValue())
            {
                await this.Navigation.PushAsync(new Statements.Views.StatementView(this.account, settingCheckBoxService), true);
            }
            else
            {
                await this.Navigation.PushAsync(new Statements.Views.SettingCheckBoxPage(this.account), true);
            }
        }

        private void OnSearchButtonClicked(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Returns when the cache is empty; `?? false` only matters if transactions were null, and
        /// then searching goes on. Search runs only while the entry is focused and has text, using
        /// the sender's text.
        /// </summary>
        private void OnSearchTextChanged(object sender, TextChangedEventArgs e)
        {
            if ((!this.transactions?.Any()) ?? false)
            {
                return;
            }
            if (!string.IsNullOrEmpty(this.txtsearch.Text) && this.txtsearch.Focused)
            {
                this.SearchTransactions(((EntryViewCell)sender).Text);
            }
        }

        /// <summary>
        /// On focus the entry grows to 45 and the list background changes. With cached transactions
        /// and existing text, displayed transactions are filtered on transaction number or
        /// description, ignoring case and skipping nulls, each change wrapped in BeginInit/EndInit;
        /// otherwise RefreshTransactions(null, null) restores the full list from the cache.
        /// </summary>
        private void OnSearchFocused(object sender, FocusEventArgs e)
        {
            (sender as EntryViewCell).HeightRequest = 45;
            this.listView.BackgroundColor = (Color)Xamarin.Forms.Application.Current.Resources["Af7f7f7"];
            if (this.transactions != null && this.transactions.Any() && !string.IsNullOrEmpty(this.txtsearch.Text))
            {
                if (Device.RuntimePlatform == Device.iOS)
                {
                    this.listView.HeaderSize = 40;
                }

                var searchText = this.txtsearch.Text.ToLower();
                // ToList takes a snapshot, so removing items from ItemsSource inside the loop does
                // not change the sequence being enumerated.
                foreach (var transaction in (this.listView.ItemsSource as ObservableCollection<object>).Where(o => o is Transaction).Cast<Transaction>().GroupBy(r => r.PostingDate.Date.ISOString()).SelectMany(g => g).ToList())
                {
                    if ((transaction.TransactionNumber?.ToLower().Contains(searchText) ?? false) || (transaction.Description?.ToLower().Contains(searchText) ?? false))
                    {
                        if (!(this.listView.ItemsSource as IList).Contains(transaction))
                        {
                            this.listView.BeginInit();
                            (this.listView.ItemsSource as IList).Add(transaction);
                            this.listView.EndInit();
                        }
                    }
                    else
                    {
                        this.listView.BeginInit();
                        (this.listView.ItemsSource as IList)?.Remove(transaction);
                        this.listView.EndInit();
                    }
                }
            }
            else
            {
                this.RefreshTransactions(null, null);
            }
            this.StopLoading();
        }

        /// <summary>
        /// Leaving the search entry resets header, amount zone and selection and restores all
        /// cached transactions. On iOS the leading group key comes from the currently displayed,
        /// possibly filtered transactions, while the rebuilt list holds the full cache. Height and
        /// layout are updated afterwards.
        /// </summary>
        private void OntxtsearchUnfocused(object sender, FocusEventArgs e)
        {
            listView.HeaderSize = 0;
            this.OnBackButtonClicked();
            this.stcAmountZone1.IsVisible = true;
            this.listView.SelectedItem = null;

            if(this.transactions != null && this.transactions.Any())
            {
                switch(Device.RuntimePlatform)
                {
                    case Device.iOS:
                        var next = this.listView.GetItemIndexInGroup(new ItemInfo(this.listView.DisplayItemIndex, -1), out int _);

                        KeyValuePair<object, ResultRange> pair = ((ObservableCollection<object>)this.listView.ItemsSource).OfType<Transaction>().GroupTransactionsByDate().Skip(next).FirstOrDefault();

                        var adjustedList = this.transactions.Cast<Object>().ToList();
                        if (pair.Key is Transaction)
                            adjustedList.Insert(0, pair.Key);
                        else if (pair.Key != null)
                            adjustedList.Insert(0, pair.Key.ToString());
                        this.listView.ItemsSource = new ObservableCollection<object>(adjustedList);

                        break;
                    default:
                        this.listView.ItemsSource = new ObservableCollection<object>(this.transactions);
                        break;
                }
            }
            else
            {
                this.RefreshTransactions(null, null);
            }

            this.UpdateDownContentHeight();
            this.LayoutControls();
        }

        /// <summary>
        /// Clears search only when the list is visible and pops a SytadorPage on top without
        /// awaiting. With e-statements shown, the statement view opens only for an ISytadorAccount
        /// selection; otherwise an alert shows the localized not-enrolled text.
        /// </summary>
        private void OnEStatementClicked(object sender, EventArgs e)
        {
            if (this.listView.IsVisible)
                this.iOSSearchHelper();
            if (this.Navigation.NavigationStack.Last() is SytadorPage)
                this.Navigation.PopAsync(false);

            if (AccountDetailsHelper.ShowEStatement)
            {
                if (AccountDetailsHelper.SelectedAccount is ISytadorAccount account)
                {
                    this.Navigation.PushAsync(new Statements.Views.StatementView(this.account, new SettingCheckBoxService()));
                }
                else
                {
                    return;
                }
            }
            else
            {
                DependencyService.Get<IBankAlert>(DependencyFetchTarget.GlobalInstance).Present(
                    message: BankingLocalization.GetValue(Xamarin.Forms.Device.RuntimePlatform, Sytador.EStatementsNotEnrolled),
                    null,
                    "Ok");
                return;
            }

        }

        private async void OnDialogClosed(object o, SytadorDialogEventArgs ex)
        {
            await PopupNavigation.Instance.PopAsync();
        }

        /// <summary>
        /// Same choice as OnStatementToolbarClicked, but search is not cleared and the pop and push
        /// are not awaited.
        /// </summary>
        private void OnStatementsClicked(object sender, EventArgs e)
        {
            SettingsCheck settingsch = new SettingsCheck();
            if (settingsch.StatementsCheck())
            {
                return;
            }

            if (this.Navigation.NavigationStack.Last() is SytadorPage)
                this.Navigation.PopAsync(false);

            SettingCheckBoxService settingCheckBoxService = new SettingCheckBoxService();
            if(settingCheckBoxService.GetSettingValue())
            {
                this.Navigation.PushAsync(new Statements.Views.StatementView(this.account, settingCheckBoxService)); 
            }
            else
            {
                this.Navigation.PushAsync(new Statements.Views.SettingCheckBoxPage(this.account));
            }
        }

        /// <summary>
        /// Shows the loader and closes the modal dialog without animation.
        /// </summary>
        private void OnDialogConfirmed(object o, SytadorDialogEventArgs e)
        {
            this.ShowLoading();
            Navigation.PopModalAsync(false);
        }

        /// <summary>
        /// Deposit account selections start the open-deposit workflow, with OnAppearing set as the
        /// pop handler so the Mediator registrations and profile request can run again. Other
        /// selections push a chain: certificate account page, then estimated earnings with a new
        /// terms-accepted argument, then the account details page built from the DepositDataObject
        /// it returns, whose completion pops one page.
        /// </summary>
        private void OpenDepositAccount(object sender, EventArgs e)
        {

            if (AccountDetailsHelper.SelectedAccount is AccountSummaryDeposit summaryDeposit)
            {
                AccountDetailsHelper.OnPopHandler = OnAppearing;
                AccountDetailsHelper.OpenDepositAccount(this.WorkflowName, true);
            }
            else
            {
                Navigation.PushAsync(new OpenCertificateAccountPage(async (x, y) =>
                {
                    DepositsTermsAcceptedEventArg arg = new DepositsTermsAcceptedEventArg();
                    await Navigation.PushAsync(new EstimatedEarningsPage(arg, async (a, c) =>
                      {
                          var depositData = a as DepositDataObject;
                          await Navigation.PushAsync(new NewCertificateAccountDetailsPageCodeBehind(
                          new SelectionListItemVisibilityPolicy<string>(SelectionModeOption.ByUser, string.Empty),
                          AccountDetailsHelper.IsOldResolution,
                          depositData, (page) => { }, () => { this.Navigation.PopAsync(false); }));
                      }, false));
                }, true));
            }
        }
    }
    #region converter columns

    /// <summary>
    /// Date column content: a bold centered label bound to PostingDate that shows only the day of
    /// the month.
    /// </summary>
    public class TransactionDateColumn : StackLayout
    {
        public TransactionDateColumn() : base()
        {
            var dateDayColumnLabel = new Label()
            {
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = (Color)Xamarin.Forms.Application.Current.Resources["Ad4d9dc"],
                FontAttributes = FontAttributes.Bold,
                FontSize = 15,
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.Center
            };

            dateDayColumnLabel.SetBinding(Label.TextProperty, "PostingDate", converter: new DateDayStringConverter());

            Children.Add(dateDayColumnLabel);
        }

        public class DateDayStringConverter : IValueConverter
        {
            public DateDayStringConverter() : base()
            {
            }

            /// <summary>
            /// Formats a DateTime as the two-digit day in the binding culture, so the 5th becomes
            /// "05"; any other value, null included, gives an empty string. ConvertBack throws, so
            /// the binding must stay one-way.
            /// </summary>
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return value is DateTime date ? date.ToString("dd", culture) : string.Empty;
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                throw new NotSupportedException();
            }
        }
    }

    /// <summary>
    /// Detail column content: one bold 17-point label bound to the transaction's Description.
    /// </summary>
    public class TransactionDetailColumn : StackLayout
    {
        public TransactionDetailColumn() : base()
        {
            var transactionDetailLabel = new Label
            {
                Style = App.Current.Resources["DefaultBoldTextStyle"] as Style,

                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.Start,
                FontSize = 17
            };
            transactionDetailLabel.SetBinding(Label.TextProperty, "Description");


            Children.Add(transactionDetailLabel);
        }
    }

    public class TransactionAmountColumn : StackLayout
    {
        public TransactionAmountColumn() : base()
        {
            var amountLabel = new Label
            {
                Style = App.Current.Resources["DefaultBoldTextStyle"] as Style,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.End,
                FontSize = 17,
                TextColor = (Color)Xamarin.Forms.Application.Current.Resources["Af05a22"]
            };

            // Text is the absolute amount in the current culture's currency format, so -12.5 and
            // 12.5 both read as 12.50 with the culture's symbol; the sign is carried by the color
            // binding below, one resource color for zero and above and another for negatives.
            amountLabel.SetFromBinding<decimal, string>(Label.TextProperty, r => r.Amount, obj => $"{Math.Abs(obj).ToString("C")}");

            amountLabel.SetFromBinding<decimal, Color>(Label.TextColorProperty, r => r.Amount, x => x >= 0 ? (Color)Xamarin.Forms.Application.Current.Resources["Acf0101"] : (Color)Xamarin.Forms.Application.Current.Resources["Af05a22"]);

            Children.Add(amountLabel);

        }
    }

    #endregion converter columns

    /// <summary>
    /// Popup base page: the built-in background close is turned off and a background click pops the
    /// top popup through PopupNavigation instead. The statement handlers pop a SytadorPage found on
    /// top of the navigation stack.
    /// </summary>
    public class SytadorPage : PopupPage
    {
        public SytadorPage() : base()
        {
            this.CloseWhenBackgroundIsClicked = false;
            this.BackgroundClicked += (sender2, e) => PopupNavigation.Instance.PopAsync();
        }
    }
}
