/*
 * Loads an account's transactions for display, grouped by month with the newest first, and builds
 * a label that describes the active filter. Initialize takes the account from the navigation
 * parameters. OnNavigatedTo then reads the shared filter flags, fetches the transactions, sorts
 * and groups them, and takes the account and routing numbers from the checking feature key.
 * Setting Filter or calling FilterTransactions stores a new shared filter, fetches again, and
 * rebuilds the groups and the no-results text. Both async paths are async void and wrap their work
 * in an empty catch, so any exception ends the refresh and keeps whatever state was already set.
 */
using Prism.Navigation;
using System;
using Xamarin.Forms;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using RalreLia.Popups;
using System.Windows.Input;
using Bank;
using Bank.Online.Accounts;
using Prism;
using Rg.Plugins.Popup.Services;
using RalreLia.ViewModels;
using RalreLia.Helpers;
using Bank.Online.Common;
using Prism.Navigation.Xaml;
using RalreLia.MobileDeposit;
using Bank.Online.Utility.Mobile;
using RalreLia.Transactions.Headers;
using RalreLia.Common;
using RalreLia.Messages;
using Prism.Events;
using System.Runtime.CompilerServices;
using RalreLia.CustomRenderers;
using RalreLia.Card;
using RalreLia.Services;
using RalreLia.Pages;
using Bank.Online.Common.Messages;

namespace RalreLia.Transactions
{
    /// <summary>
    /// View model for the account activity screen; bound properties raise change notifications
    /// through SetProperty.
    /// </summary>
    public class AccountActivityViewModel : ViewModelBase
    {
        #region Fields
        /// <summary>
        /// Month-keyed groups shown in the list; each load replaces the whole collection rather
        /// than editing it in place.
        /// </summary>
        private ObservableCollection<Grouping<string, Transaction>> _transactionsGrouped;
        private string _searchText;
        private string _filterText;
        private TransactionSearchResponse _transactions;
        public ICommand FilterCommand;
        public ICommand SearchCommand;
        private BankAccount _account;
        private string _cancelText;
        private ProductFamily _pfType;
        private int _reference;
        private string _userAccountNumber;
        private string _userRoutingNumber;
        private string _wireRoutingNumber;
        #endregion

        #region Properties
        public ObservableCollection<Grouping<string, Transaction>> TransactionsGrouped
        {
            get { return _transactionsGrouped; }
            set { SetProperty(ref _transactionsGrouped, value); }
        }

        public string SearchText
        {
            get { return _searchText; }
            set { SetProperty(ref _searchText, value); }
        }

        public string FilterText
        {
            get { return _filterText; }
            set { SetProperty(ref _filterText, value); }
        }

        internal TransactionSearchResponse Transactions
        {
            get { return _transactions; }
            set { SetProperty(ref _transactions, value); }
        }

        public BankAccount Account
        {
            get { return _account; }
            set { SetProperty(ref _account, value); }
        }

        public string UserAccountNumber
        {
            get { return _userAccountNumber; }
            set { SetProperty(ref _userAccountNumber, value); }
        }

        public string UserRoutingNumber
        {
            get { return _userRoutingNumber; }
            set { SetProperty(ref _userRoutingNumber, value); }
        }

        public string WireRoutingNumber
        {
            get { return _wireRoutingNumber; }
            set { SetProperty(ref _wireRoutingNumber, value); }
        }
        #endregion
        #region Constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AccountActivityViewModel(INavigationService navigationService)
            : base(navigationService)
        {
            
        }
        #endregion

        #region Overridden Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Initialize(INavigationParameters parameters)
        {
            // This must run before OnNavigatedTo, which uses Account for the fetch, the pending
            // check and the checking key.
            Account = parameters.GetValue<BankAccount>("Account");
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            try
            {
                List<string> filterList = new List<string>();
                string cancelText = "Cancel";
                ProductFamily pfType = ProductFamily.ddaSavings;
                

                // The filter is kept in shared settings, so it lasts across visits to this screen
                // and across different accounts.
                bool debit = SharedPresentationSettings.accountTransactionFilter.Debit;
                bool credit = SharedPresentationSettings.accountTransactionFilter.Credit;
                bool pending = SharedPresentationSettings.accountTransactionFilter.Pending;
                bool complete = SharedPresentationSettings.accountTransactionFilter.Completed;

                bool ignoreCanceledTransactions = AccountClientHelper.ShowPendingTransactions(Account);

                if (debit)
                {
                    filterList.Add(Strings.ID_FILTER_DEPOSITS);
                }

                if (credit)
                {
                    filterList.Add(Strings.ID_FILTER_PAYMENTS);
                }

                // The pending label is added only when the account also allows pending
                // transactions to be shown.
                if (pending && ignoreCanceledTransactions)
                {
                    filterList.Add(Strings.ID_FILTER_PENDING);
                }

                if (complete)
                {
                    filterList.Add(Strings.ID_FILTER_COMPLETED);
                }

                // When no flags or all four flags are set, the label reads as the all-transactions
                // text. Otherwise, for example with Debit and Completed set, the deposits and
                // completed labels are joined by BuildSentences.
                FilterText = (filterList.Count == 0 || filterList.Count == 4) ? cancelText = Strings.ID_FILTER_ALL : AmountHelper.BuildSentences(filterList);
                Transactions = await AccountClientHelper.GetAccountTransactionsAsync(Account, false);
                if (Transactions?.TransactionDetail != null)
                    Transactions.TransactionDetail = Transactions.TransactionDetail.OrderByDescending(a => a.Date).ThenByDescending(t => t.Sequence).ToList();

                if (_transactions != null && _transactions.TransactionDetail != null)
                {
                    // When the list is empty, TransactionsGrouped is not replaced, so groups from
                    // an earlier load stay visible.
                    if (_transactions.TransactionDetail.Count > 0)
                    {
                        var sorted = from trans in Transactions.TransactionDetail
                                     group trans by trans.MonthName into transGroup
                                     select new Grouping<string, Transaction>(transGroup.Key, transGroup);

                        TransactionsGrouped = new ObservableCollection<Grouping<string, Transaction>>(sorted);
                    }
                    // Only the first checking feature is used. Its Key must hold at least two
                    // '|'-separated parts, account number then routing number; with fewer parts,
                    // indexing throws and the catch ends the method.
                    var account = Account.AccountFeatures.FirstOrDefault(i => i.ProductFamilyType == ProductFamily.ddaChecking);
                    if (account != null)
                    {
                        var values = account.Key.Split('|');
                        UserAccountNumber = values[0];
                        UserRoutingNumber = values[1];
                    }
                }
                else
                {
                    // A missing response or missing detail list becomes an empty placeholder with
                    // a record count of "0", and the no-results message is shown.
                    Transactions = new TransactionSearchResponse { RecordCount = "0" };
                    cancelText = "Cancel";
                    SearchText = Strings.ACCOUNT_SEARCH_NO_TRANSACTION_FOUND;
                }
            }
            catch { }
        }


        #endregion

        #region Properties

        /// <summary>
        /// Write-only property: assigning a filter starts a reload that is not a search.
        /// </summary>
        public TransactionFilter Filter
        {
            set
            {
                FilterTransactions(value, false);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Fetches and groups again under a new filter; the search flag is passed straight to
        /// GetAccountTransactionsAsync.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public async void FilterTransactions(TransactionFilter newFiltervalue, bool search)
        {
            try
            {
            // The filter is saved first, so the shared setting already holds it when the fetch
            // starts and when OnNavigatedTo next builds the label.
            SharedPresentationSettings.accountTransactionFilter = newFiltervalue;
            Transactions = await AccountClientHelper.GetAccountTransactionsAsync(Account, search);
            // A null response or null list is treated as empty. This gives zero groups and the
            // no-results text instead of keeping the old groups.
            var found = Transactions?.TransactionDetail ?? new List<Transaction>();
            SearchText = found.Count == 0 ? Strings.ACCOUNT_SEARCH_NO_TRANSACTION_FOUND : string.Empty;
            // Sorts and groups by month the same way as OnNavigatedTo, but here the collection is
            // always replaced, even when the list is empty.
            TransactionsGrouped = new ObservableCollection<Grouping<string, Transaction>>(from trans in found.OrderByDescending(a => a.Date).ThenByDescending(t => t.Sequence)
                                                                                          group trans by trans.MonthName into transGroup
                                                                                          select new Grouping<string, Transaction>(transGroup.Key, transGroup));
            }
            catch { }
        }     
        #endregion
    }
}
