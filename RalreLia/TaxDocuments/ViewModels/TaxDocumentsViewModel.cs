/*
 * Backs a tax documents screen that uses Prism navigation. It keeps an observable collection of
 * TaxDocumentAccount items, the selected item, an async command for list selection changes, and
 * flags for which parts of the screen are shown. The constructor passes only the navigation
 * service to ViewModelBase, and Initialize hands off to the base implementation. GetSummaryData
 * receives an Api<AccountSummaryResponse> call with its response, and PopulateAccounts takes a
 * BankAccountCollection.
 */
using System.Collections.ObjectModel;
using Bank.Online;
using Bank.Online.Accounts;
using Bank.Online.Foundation;
using Newtonsoft.Json;
using Prism.Events;
using Prism.Navigation;
using RalreLia.Helpers;
using RalreLia.Services;
using RalreLia.TaxDocuments.Models;
using RalreLia.ViewModels;
using Xamarin.CommunityToolkit.ObjectModel;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;

namespace RalreLia.TaxDocuments.ViewModels
{
    public class TaxDocumentsViewModel : ViewModelBase
    {
        /// <summary>
        /// Declared readonly, so it can be assigned only in its declaration or in a constructor.
        /// </summary>
        private readonly AccountClient client;

        private ObservableCollection<TaxDocumentAccount> accounts;
        public ObservableCollection<TaxDocumentAccount> Accounts { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public TaxDocumentsViewModel(INavigationService navigationService, IEventAggregator eventAggregator) : base(navigationService)
        {

        }

        private TaxDocumentAccount selectedItem;
        public TaxDocumentAccount SelectedItem { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

        /// <summary>
        /// Its argument type is the Syncfusion ListView selection-change event arguments, which
        /// matches the SfListView ItemSelectionChanged event.
        /// </summary>
        private readonly AsyncCommand<ItemSelectionChangedEventArgs> _itemTapCommand;

        public AsyncCommand<ItemSelectionChangedEventArgs> ItemTapCommand { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        private bool boxVisible;
        public bool BoxVisible
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { }
        }

        private bool noAccountsStackIsVisible;
        public bool NoAccountsStackIsVisible
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { }
        }

        /// <summary>
        /// A get-only property, so it can be set only from a constructor.
        /// </summary>
        public bool ListViewIsVisible { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Declared async void, so callers cannot await it, and an exception thrown after an await
        /// goes to the synchronization context instead of back to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public override async void
        Initialize(INavigationParameters parameters) {
            base.Initialize(parameters);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] void GetSummaryData(
            Api<AccountSummaryResponse> message,
            AccountSummaryResponse response
        ) {
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] void
        PopulateAccounts(BankAccountCollection bankAccounts) {
        }
    }
}
