/*
 * Placeholder row for an empty payment schedule. It shows a cover image, a heading, and a prompt
 * to add a payment with the "+" button, in a centred stack padded with App.ButtonPadding.
 */
using Xamarin.Forms;


namespace RalreLia.BillPay
{
    public class NullPaymentScheduleViewCell : ViewCell
    {
        public NullPaymentScheduleViewCell()
        {
			// Same layout as the history placeholder, except this image is 128 high instead of 96.
			var image = new Xamarin.Forms.Image
			{
				Source = ImageSource.FromFile("Sample_Cover_Schedule.png"),
				WidthRequest = 140,
				HeightRequest = 128,
                HorizontalOptions = LayoutOptions.Center
			};

			var primaryText = new Label(this, styles: new[] { App.Instance.OptimaHeaderMediumDataText });
			primaryText.Text = "No Scheduled Payments";

			var secondaryText = new Label(this, styles: new[] { App.Instance.OptimaHeaderMediumDataText });
			secondaryText.Text = "You have no scheduled payments. Tap the \"+\" in the top right to schedule a bill payment.";

			View = new StackLayout
			{
				Children =
				{
                    image,
                    primaryText,
					secondaryText
				},
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				Padding = App.ButtonPadding
			};
        }
    }
}
