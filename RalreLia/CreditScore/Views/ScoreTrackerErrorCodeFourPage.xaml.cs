/*
 * Score tracker error page that loads its XAML and does nothing extra when it appears.
 */
using Xamarin.Forms;
using Rg.Plugins.Popup.Extensions;
using RalreLia.CreditScore.ViewModels;

namespace RalreLia.CreditScore.Views {
	public partial class ScoreTrackerErrorCodeFourPage : ContentPage {

		public ScoreTrackerErrorCodeFourPage() {
			InitializeComponent();
		}

		protected override void OnAppearing() {
		}
	}
}
