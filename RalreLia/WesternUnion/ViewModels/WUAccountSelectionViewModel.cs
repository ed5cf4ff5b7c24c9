/*
 * Keeps the account list and chosen account for a Western Union account selection screen,
 * notifying bindings when either is replaced.
 */
using System.Collections.ObjectModel;
using Bank.Online.WesternUnion;
using Prism.Navigation;
using RalreLia.Helpers;
using Xamarin.Forms;
using Bank.Online.CUSession;
using Prism.Ioc;

namespace RalreLia.WesternUnion.ViewModels
{
	public class WUAccountSelectionViewModel : BaseWesternUnionViewModel
	{
		/// <summary>
		/// Reads the backing field directly, so SelectedAccount must be set first.
		/// </summary>
		public int NumberOfTransactions => _selectedAccount.ActivityCount;

		private ObservableCollection<Accounts> _accountList;
		public ObservableCollection<Accounts> AccountList
		{
			set
			{
				// Assigning the same instance again raises no notification.
				if (_accountList != value)
				{
					_accountList = value;
					RaisePropertyChanged(nameof(AccountList));
				}
			}
		}

		private Accounts _firstItem;
		public Accounts FirstItem
		{
			set
			{
				if (_firstItem != value)
				{
					// Raises no change notification, unlike the other setters.
					_firstItem = value;
				}
			}
		}

		private Accounts _selectedAccount;
		public Accounts SelectedAccount
		{
			set
			{
				if (_selectedAccount != value)
				{
					_selectedAccount = value;
					RaisePropertyChanged(nameof(SelectedAccount));
				}
			}
		}

		public void TransferList_ItemTapped(object sender, ItemTappedEventArgs e)
		{
		}
	}
}
