/*
 * A selection page whose two submit handlers both lead to one step that pops the page from the
 * navigation stack.
 */
using System;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace RalreLia.WesternUnion.Views
{
	public class WUReceiverValidationSelectionPage : ContentPage
	{
		public event ReceiverValidationSelectedEventHandler ReceiverValidationSelected;

		protected virtual void OnReceiverValidationSelected(ReceiverValidationSelectedEventArg e)
		{
			ReceiverValidationSelected?.Invoke(this, e);
		}

		public WUReceiverValidationSelectionPage(ReceiverValidations sValidation)
		{
        }

		protected override void OnAppearing()
		{
			base.OnAppearing();
		}

		private void ProcessNextButtonClick()
		{
			// PopAsync is not awaited, so the handler returns before the pop animation finishes.
			Navigation.PopAsync();
		}

		#region == ButtonEventHandlers ==
		private void InlineSubmitButton_BlockingClicked(object sender, EventArgs e)
		{
			ProcessNextButtonClick();
		}
		private void ModalSubmitButton_BlockingClicked(object sender, EventArgs e)
		{
			ProcessNextButtonClick();
        }
		#endregion
	}
}
