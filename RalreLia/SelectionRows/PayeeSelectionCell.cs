using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using RalreLia.SharedUIComponents.Controls;
using Bank.Online.Payments;
using RalreLia.Services;

namespace RalreLia.SelectionRows
{
    /// <summary>
    /// Implemented by the row's owner, usually a view model, which receives the row as sender.
    /// </summary>
    public interface IPayeeSelector
    {
        /// <summary>
        /// Defines behavior when and payee is selected
        /// </summary>
        Task SelectPayee(object sender);
    }

    public partial class PayeeSelectionCell : StackLayout, IValidate
    {
        /// <summary>
        /// Creates a new payee selector row. Also controls entry and exit animations to give the row up and down motion.
        /// 
        /// </summary>
        /// <param name="labelText">label text located on the left of the row</param>
        /// <param name="selector">who is responsible for controlling the selection of the payee. generally this is a view model</param>
        public PayeeSelectionCell(string labelText, IPayeeSelector selector, string automationId = null)
        {
            _selector = selector;
            AutomationId = automationId;
            // The row's AutomationId is set here, so Init is called without it.
            Init(labelText);
        }


        #region private

        void Init(string labelText, string automationId = null)
        {
			// Same 65-unit height as the frequency row.
			HeightRequest = 65;
			_account.Text = labelText;

            //  add navigate to the row
            _navigate = new NavigateTap();
            // Every tap goes to the selector. The payee is shown later through SetPayee.
            _navigate.Tapped += NavigateTap_Tapped;

			AddBottomBar();
		}

        async void NavigateTap_Tapped(object sender, EventArgs e)
        {
            await _selector.SelectPayee(this);
        }

		/// <summary>
		/// Updates the payee search view to show the status when there is an payee to select from
		/// </summary>
		void GetPayees(RalreLia.Services.Api<PayeeSearchResponse> message, PayeeSearchResponse response)
		{
			// Unsubscribing first means this handler runs at most once for each subscription.
			message.ApiResponseReceived -= GetPayees;

			//  update the ui with the payee selected 
			if (response.Success)
			{
                accountIcon.Source = "ico_Person";
                accountIcon.IsVisible = true;
				// On success response.Payee must be non-null, because PayeeName is read directly.
				_account.Text = response.Payee.PayeeName;

				//clear the error and validate
				ClearError();
			}
		}

		/// <summary>
		/// payee must be non-null. This gives the same visual result as a successful lookup in
		/// GetPayees.
		/// </summary>
		public void SetPayee(Payee payee)
		{
            accountIcon.Source = "ico_Person";
            accountIcon.IsVisible = true;
			_account.Text = payee.PayeeName;

			//clear the error and validate
			ClearError();
		}

		/// <summary>
		/// this remmoves the error state, returning the box to the regular state of an unselected payee box.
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
