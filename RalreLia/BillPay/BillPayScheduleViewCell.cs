/*
 * Builds one list row for a bill payment by binding labels to properties of the row's item. The
 * IsHistory flag switches the row between scheduled labels (title, delivery date, from account,
 * memo, success indicator) and history labels (status and status memo). The labels sit in a grid
 * of three equal columns and five auto-height rows.
 */
using Xamarin.Forms;

namespace RalreLia.BillPay
{
	public class BillPayScheduleViewCell : ViewCell
    {
		public BillPayScheduleViewCell()
		{
			// Shown only for non-history rows, because the inverse converter flips IsHistory.
			var title = new Label(this, styles: new[] { App.Instance.OptimaHeaderMediumDataText });
			title.SetBinding(Label.TextProperty, "Payment");
            title.SetBinding(Label.IsVisibleProperty, "IsHistory", BindingMode.Default, new InverseBooleanConverter());

			// Its text colour comes from IsSuccessful through SuccessConverter. It sits inside
			// amountGrid, so it shows only when DisplayFontAwesomeText is true and the row is not
			// history.
			var successIndicator = new Label(this, App.Instance.OptimaHeaderMediumDataText, classIds: new[] { "defaultIcon" });
            successIndicator.SetBinding(Label.TextProperty, "FontAwesomeText");
            successIndicator.SetBinding(Label.IsVisibleProperty, "DisplayFontAwesomeText");
            successIndicator.SetBinding(Label.TextColorProperty, "IsSuccessful", converter: new SuccessConverter());
			
			var date = new Label(this, App.Instance.OptimaHeaderMediumDataText);
            date.SetBinding(Label.TextProperty, "DeliveryByText");
            date.SetBinding(Label.IsVisibleProperty, "IsHistory", BindingMode.Default, new InverseBooleanConverter());

			var statusText = new Label(this, App.Instance.OptimaHeaderMediumDataText);
			statusText.SetBinding(Label.TextProperty, "Status");
            statusText.SetBinding(Label.IsVisibleProperty, "IsHistory");

			// Memo is bound twice: here for history rows and in memoText below for the other rows,
			// so exactly one of the two shows it.
			var statusMemoText = new Label(this, App.Instance.OptimaHeaderMediumDataText);
			statusMemoText.SetBinding(Label.TextProperty, "Memo");
            statusMemoText.SetBinding(Label.IsVisibleProperty, "IsHistory");

			// The item can also restyle this label through ActivityMemoTextStyle.
			var memoText = new Label(this, App.Instance.OptimaDataDeactivatedSmallText);
            memoText.SetBinding(Label.TextProperty, "Memo");
			memoText.SetBinding(Label.StyleProperty, "ActivityMemoTextStyle");
            memoText.SetBinding(Label.IsVisibleProperty, "IsHistory", BindingMode.Default, new InverseBooleanConverter());

			// Its visibility depends on IsPayeeAccountVisible alone, not on IsHistory.
			var payeeAccountName = new Label(this, styles: new[] { App.Instance.OptimaHeaderSmallDataText });
			payeeAccountName.SetBinding(Label.TextProperty, "PayeeAccountNameText");
            payeeAccountName.SetBinding(Label.IsVisibleProperty, "IsPayeeAccountVisible");

			var fromAccountLabel = new Label(this, styles: new[] { App.Instance.OptimaHeaderMediumDataText });
			fromAccountLabel.SetBinding(Label.TextProperty, "FromAccountLabel");
            fromAccountLabel.SetBinding(Label.IsVisibleProperty, "IsHistory", BindingMode.Default, new InverseBooleanConverter());

			// Has no visibility binding, so the formatted amount shows in both history and
			// scheduled rows.
			var amount = new Label(this, App.Instance.OptimaHeaderLargeDataText);
            amount.SetBinding(Label.TextProperty, "Amount", converter: new AmountFormatConverter());
           
			View = new Grid
			{
				RowSpacing = 0,
				Padding = 0,
				ColumnDefinitions =
					{
						new ColumnDefinition { Width = GridLength.Star },
						new ColumnDefinition { Width = GridLength.Star },
						new ColumnDefinition { Width = GridLength.Star },
					},
				RowDefinitions =
					{
						new RowDefinition()  { Height = GridLength.Auto },
						new RowDefinition()  { Height = GridLength.Auto },
						new RowDefinition()  { Height = GridLength.Auto },
						new RowDefinition()  { Height = GridLength.Auto },
						new RowDefinition()  { Height = GridLength.Auto }
					}
			};
			var amountGrid = new Grid { ColumnSpacing = 0, RowSpacing = 0, Padding = 0, VerticalOptions = LayoutOptions.Start };
			// The width comes from AmountColumnWidth on the page list's binding context, not from
			// the row's item, so every row gets the same width. MainPageView.Instance and its bill
			// pay view must already exist when a cell is built.
			amountGrid.SetBinding(Grid.WidthRequestProperty, "BindingContext.AmountColumnWidth", source: MainPageView.Instance.BillPayPageView.BillsPayList);
			amountGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
			amountGrid.Children.Add(successIndicator, 0, 0);
            
			((Grid)View).Children.Add(amountGrid, 2, 0);
            // Hides the whole amount grid, and with it the success indicator, for history rows.
            amountGrid.SetBinding(VisualElement.IsVisibleProperty, "IsHistory", BindingMode.Default, new InverseBooleanConverter());

			((Grid)View).Children.Add(new StackLayout { VerticalOptions = LayoutOptions.Start, HorizontalOptions = LayoutOptions.Start, Padding = 0, Children = { title, date, fromAccountLabel, statusText, }, Orientation = StackOrientation.Vertical, Spacing = 0 }, 0, 3, 0, 3);
			((Grid)View).Children.Add(new ContentView { Padding = 0, VerticalOptions = LayoutOptions.End, HorizontalOptions = LayoutOptions.Start, Content = amount }, 0, 3, 3, 5);
			((Grid)View).Children.Add(new StackLayout { VerticalOptions = LayoutOptions.Start, HorizontalOptions = LayoutOptions.Start, Padding = 0, Children = { statusMemoText, payeeAccountName, memoText }, Orientation = StackOrientation.Vertical, Spacing = 0 }, 1, 3, 0, 5);
		}

	}
}
