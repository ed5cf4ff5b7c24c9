/*
 * Holds deposit data for binding: a settable grouped collection that raises PropertyChanged, and a
 * transaction count derived from the current group.
 */
using Bank.Mobile.Online.Deposits;
using Bank.Online;
using Bank.Online.Deposits;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using RalreLia.Accounts.History;
using Xamarin.Forms;

namespace RalreLia.Deposits
{
    public class DepositsViewModel : INotifyPropertyChanged
    {
        public DepositsModel FirstItem;
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// CallerMemberName fills in the calling property's name, so the GroupedDeposits setter
        /// announces "GroupedDeposits". With no subscribers, the null-conditional skips the call.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public ObservableCollection<GroupedDepositModel> GroupedDeposits { set {
                groupedDeposits = value;
                OnPropertyChanged();
            } }

        private ObservableCollection<GroupedDepositModel> groupedDeposits;
        private GroupedDepositModel deposits;

        public int NumberOfTransactions {
            // Yields 0 while deposits is null instead of throwing.
            get { return deposits?.Count ?? 0; }
        }

        public DepositsViewModel(DepositSearchResponse response)
        {
            this.initDeposits();
        }

        void initDeposits()
        {
            
        }
    }
}
