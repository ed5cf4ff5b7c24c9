/*
 * Builds the second-factor waiting page and, once its XAML is loaded, binds the view model's
 * submit command to verifying the entered code.
 */
using RalreLia.CreditScore.ViewModels;
using Xamarin.Forms;

namespace RalreLia.CreditScore.Views
{
	public partial class CreditScoreSecondFactorWaitingPage : ContentPage
	{
		public CreditScoreSecondFactorWaitingPage ()
		{
			InitializeComponent ();
			viewmodel.SubmitCodeCommmand = new Command (() => { viewmodel.VerifyCode (); });
		}
	}
}
