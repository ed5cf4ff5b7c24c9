/*
 * Builds the invalid-SSN dialog and wires its view model's command to ask the shared CSIDService
 * for a valid SSN.
 */
using Bank;
using Bank.Vendors.CSID;
using RalreLia.CreditScore.ViewModels;
using RalreLia.Services;
using RalreLia.Controls;
using Xamarin.Forms;

namespace RalreLia.CreditScore.Views
{
	public partial class InvalidSSNEntryPage : SytadorDialogPage
	{
		public InvalidSSNEntryPage ()
		{
			InitializeComponent ();

            viewModel.GetValidSsnAction = new Command(() =>
            {         
              // The command passes no value of its own, and the request goes through the shared
              // service instance.
              CSIDService.Shared.GetValidSsn();
            });
        }

		protected override void OnDisappearing()
		{
			
		}

		void HandleInvalidSsnAction (object sender)
		{
		}
	}
}
