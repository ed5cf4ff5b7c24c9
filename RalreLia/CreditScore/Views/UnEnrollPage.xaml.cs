/*
 * Unenroll dialog page that records an analytics screen view named Credit_Unenroll each time it
 * disappears, but only while its binding context is an UnEnrollViewModel.
 */
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;

using static RalreLia.Common.Enums;
using RalreLia.CreditScore.ViewModels;
using RalreLia.Controls;

namespace RalreLia.CreditScore.Views {
	public partial class UnEnrollPage : SytadorDialogPage {

		public UnEnrollPage() {
			InitializeComponent();
		}
		protected override void OnDisappearing() {
            if (this.BindingContext is UnEnrollViewModel viewModel) {
                RalreLia.Managers.Helpers.AnalyticsManager.TrackScreen("Credit_Unenroll");
            }
		}

	}
}
