using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Bank.Online.Accounts;
using Bank.Online.Security;
using RalreLia.SharedUIComponents.Controls;

namespace RalreLia.SelectionRows
{
    public interface IAccountSelector
    {
        /// <summary>
        /// Defines behavior when and account is selected
        /// </summary>
        Task SelectAccount(object sender);
    }

	public partial class AccountSelectionCell : StackLayout, IValidate
    {
        public BankAccount account
        {
            set => SetBankAccount(value);
        }

        public void SetBankAccount(BankAccount account)
        {
            accountIcon.Source = account.MaskedAccountNumber == null ? "tile_Type_Deposit" : "ico_Account_Swap";
            accountIcon.AutomationId = $"{account.BankAccountDescription.Trim().Replace(" ", "")}{account.MaskedAccountNumber}Icon";
            accountIcon.HeightRequest = accountIcon.Source.Equals("tile_Type_Deposit") ? 30 : 40;
            accountIcon.WidthRequest = accountIcon.Source.Equals("tile_Type_Deposit") ? 40 : 60;
            lblAccountName.Text = account.MaskedAccountNumber == null ? account.DepositDescription : account.BankAccountDescription;
            lblAccountName.AutomationId = $"RowAccountSelectionDescriptionLabel-{account.MaskedAccountNumber ?? account.DepositDescription + "0000"}";
            lblBalance.Text = NumberFormatter.FormatCurrency((account.AvailableBalance));
            lblBalance.AutomationId = $"RowAccountSelectionBalanceLabel-{account.MaskedAccountNumber ?? account.DepositDescription + "0000"}";

            //clear the error and validate
            ClearError();
        }

        /// <summary>
        /// Creates a new account selector row. Also controls entry and exit animations to give the row up and down motion.
        /// 
        /// </summary>
        /// <param name="labelText">label text located on the left of the row</param>
        /// <param name="selector">who is responsible for controlling the selection of the account. generally this is a view model</param>
        public AccountSelectionCell(string labelText, IAccountSelector selector, TransferDirection transferDirection = TransferDirection.Both, 
                                    bool billPay = false, bool deposits = false, string automationId = null, string accountAutoFillautomationId = null)
        {
            _selector = selector;
            _transferDirection = transferDirection;
            _billPayRestricted = billPay;
			_depositRestricted = deposits;
            Init(labelText, accountAutoFillautomationId);
        }

        #region private

        void Init(string labelText, string accountAutoFillautomationId = null)
        {
            HeightRequest = 65;

            _account.Text = labelText;

            //  add navigate to the row
            _navigate = new NavigateTap();
            _navigate.Tapped += NavigateTap_Tapped;

            AddBottomBar();
        }

        async void NavigateTap_Tapped(object sender, EventArgs e)
        {
            await _selector.SelectAccount(this);
        }

        /// <summary>
        /// Updates the account summary view to show the status when there is an account selected
        /// </summary>
        void UpdateAccountSummary(RalreLia.Services.Api<AccountSummaryResponse> message, AccountSummaryResponse response)
        {
            message.ApiResponseReceived -= UpdateAccountSummary;

            //  update the ui with the account selected 
            if (response.Success)
            {
                accountIcon.Source = response.BankAccount.MaskedAccountNumber == null ? "tile_Type_Deposit" : "ico_Account_Swap";
                accountIcon.AutomationId = $"{response.BankAccount.BankAccountDescription.Trim().Replace(" ", "")}{response.BankAccount.MaskedAccountNumber}Icon";
                accountIcon.HeightRequest = accountIcon.Source.Equals("tile_Type_Deposit") ? 30 : 40;
                accountIcon.WidthRequest = accountIcon.Source.Equals("tile_Type_Deposit") ? 40 : 60;
                lblAccountName.Text = response.BankAccount.MaskedAccountNumber == null ? response.BankAccount.DepositDescription : response.BankAccount.BankAccountDescription;
                lblAccountName.AutomationId = $"RowAccountSelectionDescriptionLabel-{response.BankAccount.MaskedAccountNumber ?? response.BankAccount.DepositDescription + "0000"}";
                lblBalance.Text = NumberFormatter.FormatCurrency((response.BankAccount.AvailableBalance));
                lblBalance.AutomationId = $"RowAccountSelectionBalanceLabel-{response.BankAccount.MaskedAccountNumber ?? response.BankAccount.DepositDescription + "0000"}";

                //clear the error and validate
                ClearError();
            }
        }
		/// <summary>
		/// this remmoves the error state, returning the box to the regular state of an unselected account box.
		/// </summary>
		public void ClearError()
        {
			ClearEntry();
		}

        /// <summary>
        /// this sets the visual elements to indicate an error state
        /// </summary>
        /// <param name="icon">icon image to accompany the error label</param>
        /// <param name="error">error message to tell the user what went wrong</param>
        public void SetError(string icon, string error)
        {
			SetEntryError(error, icon);
		}
        #endregion
    }
}
