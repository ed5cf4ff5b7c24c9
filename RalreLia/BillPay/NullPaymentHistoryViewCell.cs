/*
 * Placeholder row for an empty payment history. It stacks a cover image above two fixed text
 * lines, centred and padded with App.ButtonPadding.
 */
using Xamarin.Forms;


namespace RalreLia.BillPay
{
    public class NullPaymentHistoryViewCell : ViewCell
	{
		public NullPaymentHistoryViewCell()
		{
			// The file name is resolved from the platform's image resources, and the image is
			// drawn at a fixed 140 by 96.
			var image = new Xamarin.Forms.Image
			{
				Source = ImageSource.FromFile("Sample_Cover_History.png"),
				WidthRequest = 140,
				HeightRequest = 96,
				HorizontalOptions = LayoutOptions.Center
			};

			var primaryText = new Label(this, styles: new[] { App.Instance.OptimaHeaderMediumDataText });
			primaryText.Text = "No History";

			var secondaryText = new Label(this, styles: new[] { App.Instance.OptimaHeaderMediumDataText });
			secondaryText.Text = "There are no payments in this section.";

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
