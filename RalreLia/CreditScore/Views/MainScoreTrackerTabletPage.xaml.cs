/*
 * Tablet score tracker page that reloads data through its bound view model every time the page
 * appears.
 */
using Xamarin.Forms;

using Rg.Plugins.Popup.Extensions;
using RalreLia.CreditScore.ViewModels;
using RalreLia.CreditScore.Views;
using RalreLia.Common.Popups;

using static RalreLia.Common.Enums;

namespace RalreLia.CreditScore.Views {
	public partial class MainScoreTrackerTabletPage : ContentPage {

		public MainScoreTrackerTabletPage() {
			InitializeComponent();
		}

		/// <summary>
		/// Expects BindingContext to already be a MainScoreTrackerTabletViewModel, since the
		/// as-cast gives null for any other type.
		/// </summary>
		protected override void OnAppearing() {
			(BindingContext as MainScoreTrackerTabletViewModel).LoadData();
		}
	}
}
