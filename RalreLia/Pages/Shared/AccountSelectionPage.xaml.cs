/*
 * Lists the user's accounts from StaticData.AccountSummary, filtered by transfer direction, and
 * passes the picked account to an IAccountSelector. Init first hides every optional header view.
 * Then, for the Balance funding type, it shows the views whose resource id matches the reference
 * argument. The number of matching accounts picks the layout: an empty-results page for none, one
 * fixed cell for one, and a tappable list for more. GetSummaryData runs Init again with fixed
 * arguments and shows the scroll view.
 */
using Bank.Online.Accounts;
using Bank.Online.DataTypes;
using Bank.Online.Security;
using System.Collections.Generic;
using System.Linq;
using RalreLia.CustomRenderers.Base;
using RalreLia.CustomRenderers.Buttons;
using RalreLia.Resx;
using RalreLia.SelectionRows;
using RalreLia.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static RalreLia.FontAwesomeIcon;

namespace RalreLia.Pages.Shared
{
	public partial class AccountSelectionPage : ContentPage
	{
		/// <summary>
		/// Only loads the XAML and never calls Init, so no accounts are bound until GetSummaryData
		/// runs.
		/// </summary>
		public AccountSelectionPage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Set by Init and applied in OnAppearing, so the notes field's visibility is reapplied
		/// each time the page is shown.
		/// </summary>
		private bool shouldShowTransactionNote;

		protected override void OnAppearing()
		{
			transactionNotesInputView.container.IsVisible = shouldShowTransactionNote;
			base.OnAppearing();
		}

		/// <summary>
		/// reference is a resource id. Init compares it with R.Id of several views to decide which
		/// of them to show.
		/// </summary>
		public AccountSelectionPage(string title, TransferDirection filter, IAccountSelector selector, int reference, bool billPay = false, bool deposit = false)
		{
			InitializeComponent();
			Init(filter, selector, reference, billPay, deposit);
		}

		private void Init(TransferDirection filter, IAccountSelector selector, int reference, bool billPay, bool deposit)
		{
			// All optional views start hidden, so only those Init turns on are visible. This
			// matters when GetSummaryData calls Init a second time.
			getCheckSelected.IsVisible = false;
			getCheckUnSelected.IsVisible = false;
			childWithdrawalFlag.IsVisible = false;
			getSavingSelected.IsVisible = false;
			getSavingUnSelected.IsVisible = false;

			closeAccount.IsVisible = false;

			zelleTransferSelected.IsVisible = false;
			zelleTransferUnselected.IsVisible = false;

			payBillSelected.IsVisible = false;
			payBillUnselected.IsVisible = false;

			ShouldListPrimaryAccountsFirst = selector.ShouldListPrimaryAccountsFirst;

			// Only FundingType.Balance has a case. For any other type every view above stays
			// hidden and the notes flag stays false.
			switch (selector.FundingType)
			{
				case FundingType.Balance:

					if(selector.ShouldDisplayTransactionNote)
					{
						transactionNotesInputView.container.IsVisible = true;
						shouldShowTransactionNote = true;
					}

					childWithdrawalFlag.IsVisible = selector.ShouldDisplayChildWithdrawal;

					// Each reference check is a separate if, so a reference shows only the views
					// tied to its id. The check and savings pairs are set so that exactly one of
					// each selected/unselected pair shows.
					if (reference == Resx.R.Id(() => getCheckSelected))
					{
						getCheckSelected.IsVisible = true;
						getCheckUnSelected.IsVisible = false;
						getSavingSelected.IsVisible = false;
						getSavingUnSelected.IsVisible = true;
					}

					if (reference == Resx.R.Id(() => getSavingSelected))
					{
						getCheckSelected.IsVisible = false;
						getCheckUnSelected.IsVisible = true;
						getSavingSelected.IsVisible = true;
						getSavingUnSelected.IsVisible = false;
					}

					if (reference == Resx.R.Id(() => closeAccount))
					{
						closeAccount.IsVisible = true;
					}

					if (reference == Resx.R.Id(() => zelleTransferSelected))
					{
						zelleTransferSelected.IsVisible = true;
					}

					if (reference == Resx.R.Id(() => zelleTransferUnselected))
					{
						zelleTransferUnselected.IsVisible = true;
					}

					if (reference == Resx.R.Id(() => payBillSelected))
					{
						payBillSelected.IsVisible = true;
					}

					if (reference == Resx.R.Id(() => payBillUnselected))
					{
						payBillUnselected.IsVisible = true;
					}

					break;
			}

			viewBackgroundHeader.BackgroundColor = StaticData.EverydayCheckingColor;
			saveLabel.IsVisible = false;

			saveBtn.Text = R.String(() => Common.Select);

			// The deposit check runs last, so if billPay and deposit are both true the button
			// reads MakeADeposit.
			if (billPay == true)
			{
				saveBtn.Text = R.String(() => Main.PayBills);
			}
			if (deposit == true)
			{
				saveBtn.Text = R.String(() => Transfer.MakeADeposit);
			}

			headerTitle.String = StaticData.EverydayChecking;

			sectionTitle.String = R.String(() => Common.AccountValue);

			// Accounts are flattened across all Org entries. One is kept when filter.HasFlag(its
			// XferDir) is true, meaning every bit of the account's direction is set in filter, or
			// when its direction is Both.
			ICollection<Account> accounts = StaticData.AccountSummary.Org.SelectMany(c => c.Accts).Where(c => filter.HasFlag(c.XferDir) || c.XferDir == TransferDirection.Both).ToList();

			if (accounts.Count == 0)
			{
				// With no accounts, the whole page Content is replaced by the empty-results view.
				EmptyResultsPage emptyPage = new EmptyResultsPage();
				emptyPage.DisplayError(R.String(() => Bill.NoAccountTitle), R.String(() => Bill.NoAccountSub));
				PageBackgroundIcon(emptyPage);
				Content = emptyPage;
			}
			else if (accounts.Count == 1)
			{
				// With exactly one account, the list is skipped and a checkmarked cell is shown.
				// Only the Balance funding type adds the available balance as a subtitle.
				ICellRow destination = null;

				if (selector.FundingType == FundingType.Balance)
				{
					destination = new AccountSelectionRow
					{
						FontAwesomeString = accounts.First().GetFontAwesomeIcon(),
						AccessoryType = AccessoryType.Checkmark,
						Title = accounts.First().AcctName,
						SubTitle = FO.INSTANCE.Format(accounts.First().AvailBal),
						Account = accounts.First()
					};
				}
				else
				{
					destination = new AccountSelectionRow
					{
						FontAwesomeString = accounts.First().GetFontAwesomeIcon(),
						AccessoryType = AccessoryType.Checkmark,
						Title = accounts.First().AcctName,
						Account = accounts.First()
					};
				}

				destinationCell.CellRow = destination;
				destinationCell.CadScrollView = cadScrollView;
				// Both the cell selection and the button command report the account to the
				// selector. Unlike the list path, this path never pops the page.
				destinationCell.CellSelected += (transferOrigination) => { selector.OnAccountSelected(transferOrigination); };
				destinationCell.bottomLine.BackgroundColor = Color.Black;
				destinationCell.TappableButton.Command = new CustomButtonCommand<ICellRow>(item => selector.OnAccountSelected((AccountSelectionRow)item));
				destinationCell.TappableButton.CommandParameter = destination;
				PageBackgroundIcon(R.FontAwesomeIcon(() => accounts.FirstOrDefault().GetFontAwesomeIcon()), cadScrollView);
			}
			else
			{
				// Select is deferred, so the rows are built when the ListView enumerates
				// ItemsSource.
				listView.ItemsSource = accounts.Select(item =>
				{
					var FA = item.GetFontAwesomeIcon();
					// An account that matches StaticData.SavingsAccount by both name and number
					// takes its icon from that object instead of from itself.
					if (item.AcctName == StaticData.SavingsAccount.AcctName && item.AcctNum == StaticData.SavingsAccount.AcctNum)
					{
						FA = StaticData.SavingsAccount.GetFontAwesomeIcon();
					}

					// NotFunding rows leave out the balance subtitle. Every other funding type
					// shows AvailBal.
					if (selector.FundingType == FundingType.NotFunding)
					{
						return new AccountSelectionRow
						{
							FontAwesomeString = FA,
							Title = item.AcctName,
							Account = item
						};
					}
					else
					{
						return new AccountSelectionRow
						{
							FontAwesomeString = FA,
							Title = item.AcctName,
							SubTitle = FO.INSTANCE.Format(item.AvailBal),
							Account = item
						};
					}

				});

				listView.ItemTapped += async (object sender, ItemTappedEventArgs e) =>
				{
					var transferOrigination = (AccountSelectionRow)e.Item;
					// When deposit is false the page is popped before the selector is told. For
					// deposits it stays on the stack.
					if (deposit == false)
					{
						await PopPage();
					}
					selector.OnAccountSelected(transferOrigination);
				};

				PageBackgroundIcon(R.FontAwesomeIcon(() => accounts.FirstOrDefault().GetFontAwesomeIcon()), listView);
			}
		}

		/// <summary>
		/// Ignores both arguments. It runs Init again with an In filter, a new
		/// ACHAccountSelectorSource and a fixed reference id, then calls the overload below.
		/// </summary>
		internal void GetSummaryData(Api<AccountSummaryResponse> message, AccountSummaryResponse response)
		{
			Init(TransferDirection.In, new ACHAccountSelectorSource(), Resx.R.Id(() => zelleTransferSelected), false, false);
			GetSummaryData();
		}

		internal void GetSummaryData()
		{
			// Shows cadScrollView, which holds the single-account cell.
			cadScrollView.IsVisible = true;
			saveBtn.Command = new CustomButtonCommand(() =>
			{
			});
		}
	}
}
