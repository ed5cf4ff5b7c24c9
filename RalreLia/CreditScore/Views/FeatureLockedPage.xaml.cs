/*
 * Builds the feature-locked dialog and wires its view model's go-back command to navigate back one
 * page through the navigation service.
 */
using RalreLia.CreditScore.ViewModels;
using RalreLia.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using RalreLia.Controls;


namespace RalreLia.CreditScore.Views
{
	public partial class FeatureLockedPage : SytadorDialogPage
	{
		public FeatureLockedPage ()
		{
			InitializeComponent ();	

            viewModel.GoBackAction = new Command(() => 
            {
                NavigationService.GoBackAsync();
            });
		}
	}
} 
