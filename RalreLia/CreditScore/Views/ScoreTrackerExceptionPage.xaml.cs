/*
 * Page that shows a score tracker exception message taken from its constructor argument.
 */
using Xamarin.Forms;
using Rg.Plugins.Popup.Extensions;
using RalreLia.CreditScore.ViewModels;

namespace RalreLia.CreditScore.Views {
    public partial class ScoreTrackerExceptionPage : ContentPage {

		public ScoreTrackerExceptionPage() {
			InitializeComponent();
		}

		public ScoreTrackerExceptionPage(string error) {
			InitializeComponent();

            // Appends a period, so "Timeout" is shown as "Timeout."; nothing is set unless the
            // binding context is a ScoreTrackerExceptionViewModel.
            if (this.BindingContext is ScoreTrackerExceptionViewModel viewModel) {
				viewModel.ErrorMessage = error + ".";
			}
		}

		protected override void OnAppearing() {
		}
	}
}
