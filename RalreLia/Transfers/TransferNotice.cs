/*
 * Builds a vertical information panel describing transfer timing, with a close icon that dismisses
 * the page it belongs to. Init captures the given page for the close handler and adds the children
 * in display order: a toolbar holding the icon, an illustration, a title, then heading and
 * explanation label pairs for immediate/express and for linked transfers.
 */
using Xamarin.Forms;

namespace RalreLia.Transfers
{
public class TransferNotice : StackLayout
{
	public TransferNotice(ContentPage parent)
	{
		Init(parent);
	}

	void Init(ContentPage parent)
	{
		// The toolbar gets 20 units of space above and below; the title later builds an equal
		// Thickness of its own.
		Thickness verticalSpace = new Thickness(0,20,0,20);

		StackLayout Toolbar = new StackLayout
		{
			Padding = 10,
			Margin = verticalSpace,
		};

		var defaultIcon = new Image
		{
			Source = (FileImageSource)ImageSource.FromFile("ic_close"),
			HorizontalOptions = LayoutOptions.StartAndExpand,
		};

		var toolbarTap = new TapGestureRecognizer();

		// The handler closes over parent, so a tap pops the top page of that page's modal stack;
		// if nothing was pushed modally there is nothing to pop.
		toolbarTap.Tapped += async (sender,arg)=>
		{
			defaultIcon.AbortAnimation("Toolbar");
			// Shrinks to half size over 50 ms and back over 50 ms, so the page closes about 100 ms
			// after the tap.
			await defaultIcon.ScaleTo(.5,50);
			await defaultIcon.ScaleTo(1, 50);

			await parent.Navigation.PopModalAsync();
		};

		defaultIcon.GestureRecognizers.Add(toolbarTap);

		Toolbar.Children.Add(defaultIcon);

		Image o = new Image
		{
			Source = "img_info_education",
			HorizontalOptions = LayoutOptions.CenterAndExpand,
			Margin = new Thickness(0, 50)
		};

		// Colors are read by key from the application resources; a missing key or a non-Color
		// value fails at this cast.
		Label title = new Label
		{
			Text = "Transfer Timing and Processing Information",
			TextColor = (Color)Application.Current.Resources["PrimaryText"],
			FontSize = 18,
			HorizontalTextAlignment = TextAlignment.Center,
			Margin = new Thickness(0, 20,0,20),
			FontAttributes = FontAttributes.Bold,
		};

		Label sendDone = new Label
		{
			Text = "Immediate & Express Transfers",
			TextColor = (Color)Application.Current.Resources["SecondaryText"],
			FontSize = 14,
			FontAttributes = FontAttributes.Bold,
		};

		Label sendExp = new Label
		{
			Text = "Immediate transfers are sent and recieved instantly. Express Transfer are sent immediately and recieved by the end of next business day.",
			TextColor = (Color)Application.Current.Resources["SecondaryText"],
			FontSize = 14,
		};

		Label linkedDone = new Label
		{
			Text = "Linked Transfers",
			TextColor = (Color)Application.Current.Resources["SecondaryText"],
			FontSize = 14,
			FontAttributes = FontAttributes.Bold,
		};

		Label linkedExp = new Label
		{
			Text = "Linked transfers are occassionally used when accounts differ from those that we normally see. It may take up to one business day for fund to become available in any recieving account.",
			TextColor = (Color)Application.Current.Resources["SecondaryText"],
			FontSize = 14,
		};

		this.Children.Add(Toolbar);

		this.Children.Add(o);

		this.Children.Add(title);

		this.Children.Add(sendDone);
		this.Children.Add(sendExp);
		this.Children.Add(linkedDone);
		this.Children.Add(linkedExp);
	}
}
}
