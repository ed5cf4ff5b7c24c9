/*
 * A page that shows how many pickup methods the receiver can use, followed by a list of pickup
 * notification choices and a Continue button. BuildPage stacks a count label, a second label, the
 * list and the button in a one-column grid. The list renders each row with the switch cell, so
 * each choice appears as a toggle bound to its item's selection flag.
 */
using System;
using Xamarin.Forms;

namespace RalreLia.WesternUnion.Views
{
	public class WUPickupNotificationSelectionPage : ContentPage
	{

		public event PickupNotificationSelectedEventHandler PickupNotificationSelected;

		protected virtual void OnPickupNotificationSelected(PickupNotificationSelectedEventArg e)
		{
			PickupNotificationSelected?.Invoke(this, e);
		}

		public WUPickupNotificationSelectionPage(PickupNotifications _pickupNotifications)
		{
			BuildPage();
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
		}

		private void BuildPage()
		{

			#region == Page construct ==
			Label resultsLabel = LabelHelper.GetLabel(this.GetType());

			// The receive-method count is converted to a string and passed to
			// LanguageText.ReceiverCanPickUp to build the centred label text.
			Label receiveMethodCountLabel = LabelHelper.GetLabel(this.GetType(), LanguageText.ReceiverCanPickUp(ServicesExchangeObject.Receive_Method_Count.ToString()));
			receiveMethodCountLabel.HorizontalTextAlignment = TextAlignment.Center;

			Label receiveMethodNumberLabel = LabelHelper.GetLabel(this.GetType());
				
			ListView notificationListView = new ListView();
			// A type-based template makes the ListView construct a new cell per row through the
			// cell's parameterless constructor. That constructor sets up the bindings against the
			// row item.
			notificationListView.ItemTemplate = new DataTemplate(typeof(ViewCells.WUPickupNotificationSelectionListViewCell));

			receiveMethodNumberLabel.HorizontalTextAlignment = TextAlignment.Center;

			Button nextButton = new Button();
			nextButton.Text = LanguageText.Continue;
			nextButton.BackgroundColor = Color.Accent;
			nextButton.TextColor = Color.White;
			nextButton.Clicked += Next_BlockingClicked;

			Grid pageContentGrid = new Grid();
			pageContentGrid.Margin = new Thickness(10);
			pageContentGrid.VerticalOptions = LayoutOptions.FillAndExpand;
			// Rows whose Height is set to GridUnitType.Star divide the remaining space equally among themselves.
			pageContentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			pageContentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			// The list is the only star row, so it takes all height left after the three auto rows
			// are sized to their content.
			pageContentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
			pageContentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

			// Children.Add takes the column and then the row, so every view sits in column 0 of
			// the row in the matching order.
			pageContentGrid.Children.Add(receiveMethodCountLabel, 0, 0);
			pageContentGrid.Children.Add(receiveMethodNumberLabel, 0, 1);
			pageContentGrid.Children.Add(notificationListView, 0, 2);
			pageContentGrid.Children.Add(nextButton, 0, 3);

			Content = pageContentGrid;

			#endregion
		}

		#region == ButtonEventHandlers ==
		private void Next_BlockingClicked(object sender, EventArgs e)
		{
		}
		#endregion
	}
}
