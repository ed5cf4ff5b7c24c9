/*
 * Page listing score factors, optionally opened with a factor title that is handed to its view
 * model.
 */
using RalreLia.Common.Popups;
using RalreLia.CreditScore.ViewModels;
using RalreLia.Marketing;
using RalreLia.MasterData;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.CreditScore.Views {
    public partial class ScoreFactorsPage : ContentPage {

		public ScoreFactorsPage() {
			InitializeComponent();
		}

		public ScoreFactorsPage(string sFactorTitle) {
			InitializeComponent();

			// The title is passed on only when the binding context, read after
			// InitializeComponent, is a ScoreFactorsViewModel; otherwise it is dropped.
			if (this.BindingContext is ScoreFactorsViewModel viewModel) {
				viewModel.SelectedFactorTitle = sFactorTitle;
			}
		}
    }
}
