/*
 * Builds the SSN entry dialog. It wires the view model's set-SSN command to pass the entered SSN
 * to the shared CSIDService, and gives the SSN field a Done return key.
 */
using Bank;
using Bank.Vendors.CSID;
using Syncfusion.ListView.XForms;
using RalreLia.CreditScore.ViewModels;
using RalreLia.Services;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using RalreLia.Controls;

namespace RalreLia.CreditScore.Views
{
	public partial class EnterSSNPage : SytadorDialogPage
	{
		public EnterSSNPage ()
		{
			InitializeComponent ();

            // Without a view model, no command is assigned, but the keyboard setting below still
            // applies.
            if(viewModel != null)
            {
                viewModel.SetSsnAction = new AsyncCommand(() =>
                {
                    CSIDService.Shared.SetSsn(viewModel.SSN);
                    // The service call runs synchronously, so an already completed task is
                    // returned to satisfy AsyncCommand.
                    return System.Threading.Tasks.Task.CompletedTask;
                });
            }
            
            SSN.KeyboardReturnType = KeyboardReturnType.Done;
        }

		protected override void OnDisappearing()
		{
		}

		void SSN_TextChanged (object sender, TextChangedEventArgs e)
		{
		}

		void HandleSsnFieldAction (object sender)
		{
		}
	}
}
