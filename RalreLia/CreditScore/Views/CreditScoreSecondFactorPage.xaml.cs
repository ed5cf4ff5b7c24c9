/*
 * Builds the second-factor page and, once its XAML is loaded, binds the view model's action
 * command to choosing a verification method.
 */
using RalreLia.CreditScore.ViewModels;
using Xamarin.Forms;

namespace RalreLia.CreditScore.Views
{
	public partial class CreditScoreSecondFactorPage : ContentPage
	{
		public CreditScoreSecondFactorPage ()
		{
			InitializeComponent ();
			viewmodel.SetActionCommand = new Command (() => { viewmodel.SelectVerificationMethod (); });
		}
	}
}
