/*
 * A pushed page that lists phone numbers and reports the tapped one through PhoneNumberSelected.
 * Each row shows a type name, a dial number and a chevron. On a tap, the handler checks the item
 * and fetches the person's information on a background task, keyed by the number's order sequence
 * ID. Exceptions from that fetch are either normalized or rethrown. Either way, the finally block
 * pops the page and raises the event.
 */
using System;
using Xamarin.Forms;
using Bank.Online.WesternUnion;
using System.Threading.Tasks;

namespace RalreLia.WesternUnion.Views
{
	public class WUPhoneNumberSelectionPage : ContentPage
	{

		public event PhoneNumberSelectedEventHandler PhoneNumberSelected;

		protected virtual void OnPhoneNumberSelected(PhoneNumberSelectedEventArg e)
		{
			PhoneNumberSelected?.Invoke(this, e);
		}

		public WUPhoneNumberSelectionPage(PhoneNumbersCollection phoneNumbers)
		{
			BuildPage();
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
		}

		private void BuildPage()
		{

			ListView resultsListView = new ListView();
			resultsListView.Refreshing += ListView_Refreshing;
			resultsListView.ItemTapped += ListView_ItemTapped;
			resultsListView.ItemAppearing += ListView_ItemAppearing;
			resultsListView.ItemDisappearing += ListView_ItemDisappearing;

			resultsListView.ItemTemplate =
				new DataTemplate(() =>
				{
					Label PhoneNumberLabel = new Label();
					PhoneNumberLabel.VerticalOptions = LayoutOptions.Center;
					PhoneNumberLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
					PhoneNumberLabel.HorizontalTextAlignment = TextAlignment.Start;
					PhoneNumberLabel.VerticalTextAlignment = TextAlignment.Center;
					// nameof gives only the last identifier, so the binding path is just
					// "SimpleName" on the row's own binding context, not a nested path through
					// Person or PhoneType.
					PhoneNumberLabel.SetBinding(Label.TextProperty, new Binding(nameof(Person.PhoneType.SimpleName)));

					Label PhoneNumberDescription = new Label();
					PhoneNumberDescription.VerticalOptions = LayoutOptions.Center;
					PhoneNumberDescription.HorizontalOptions = LayoutOptions.FillAndExpand;
					PhoneNumberDescription.HorizontalTextAlignment = TextAlignment.Start;
					PhoneNumberDescription.VerticalTextAlignment = TextAlignment.Center;
                    // The path is likewise only "DialNumber", looked up directly on the row item.
                    PhoneNumberDescription.SetBinding(Label.TextProperty, new Binding(nameof(Person.PhoneNumbers.DialNumber)));

					Image chevron = new Image();
					chevron.Source = "VeroBaseBlackChevron.png";
					chevron.VerticalOptions = LayoutOptions.CenterAndExpand;
					chevron.Aspect = Aspect.AspectFit;

					StackLayout lineItem = new StackLayout
					{
						Orientation = StackOrientation.Horizontal,
						Spacing = 4,
						Padding = new Thickness(8),
						HorizontalOptions = LayoutOptions.FillAndExpand,
						BackgroundColor = AppResources.Colors.SytadorWhite,
						Children =
				{
						PhoneNumberLabel,
						PhoneNumberDescription,
						chevron
				 }
					};
					var view = new ViewCell { View = lineItem };

					return view;
				});
		}

		#region == ItemEventHandlers ==
		void ListView_Refreshing(object sender, EventArgs e)
		{
		}

		private void ListView_ItemAppearing(object sender, ItemVisibilityEventArgs e)
		{
		}

		private void ListView_ItemDisappearing(object sender, ItemVisibilityEventArgs e)
		{
		}

		/// <summary>
		/// The method is async void, so an exception rethrown below is not returned to the ListView
		/// and surfaces on the synchronization context instead.
		/// </summary>
		private async void ListView_ItemTapped(object sender, ItemTappedEventArgs e)
		{
			var args = e;
			var item = args.Item;
			if (item == null)
			{
				return;
			}

			var myPerson = item.As<Person.PhoneNumbers>();
			if (myPerson == null)
			{
				return;
			}

			// The app delegate is fetched here on the calling thread, and the background task
			// below only captures it.
			var myAppDelegate = RalreLia.App.GetAppDelegate();
			try
			{
				// Task.Run moves the lookup off the UI thread. Awaiting it suspends the handler
				// until the lookup finishes or throws.
				await Task.Run(async () =>
				{
					// The "0" custom format writes the ID as plain digits, with no group
					// separators and no decimals, so 1234 becomes "1234".
					await myAppDelegate.AppState.SessionData.AsyncStonghold.GetInformationForPerson(myPerson.PhoneNumOrderSequenceID.ToString("0"));

				});
			}
			catch (Exception ex)
			{
				#region == Normalize all exceptions ==
				// When TryNormalize returns true, the exception is absorbed and flow goes on to
				// finally. When it returns false, the bare throw rethrows the exception with its
				// original stack, after finally has run.
				if (!AppResources.NormalizeException.TryNormalize(AppResources.DomainException.Application, ex))
				{
					throw;
				}
				#endregion
			}
			finally
			{
				// Visual indication that selection was made.
				await this.Navigation.PopAsync();

				// Raise event as the selection being reported.
				var phoneNumberSelected = new PhoneNumberSelectedEventArg(myPerson, "Phone Number Selected");
				// This is reached after the awaited pop completes, whether the lookup succeeded,
				// failed and was normalized, or is about to rethrow.
				OnPhoneNumberSelected(phoneNumberSelected);
			}
		}
		#endregion
	}
}
