/*
 * A page for choosing a destination state or region. BuildPage assembles search controls and a
 * list whose rows show each item's Description next to a chevron. A tap converts the item to a
 * DestinationRegionRow and raises StateSelected. Unlike the other selection pages, it does not pop
 * itself. As an IApiGeneralError for DestinationRegionResponse, it exposes OnApiGeneralError to
 * take region lookup errors.
 */
using System;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using RalreLia.Services;
using RalreLia.WesternUnion.ViewModels;
using Bank.Online.WesternUnion;

namespace RalreLia.WesternUnion.Views
{
	/// <summary>
	/// The interface is what requires the public OnApiGeneralError method below.
	/// </summary>
	public class WUStateSelectionPage : ContentPage, IApiGeneralError<DestinationRegionResponse>
	{

		public event StateSelectedEventHandler StateSelected;

		protected virtual void OnStateSelected(StateSelectedEventArg e)
		{
			StateSelected?.Invoke(this, e);
		}

		public WUStateSelectionPage(string _state, string _countryId)
		{
		}

		protected override async void OnAppearing()
		{
			base.OnAppearing();
        }
		/// <summary>
		/// It takes the same message and response pair as OnApiGeneralError, so both share one call
		/// shape.
		/// </summary>
		internal void GetStates(Api<DestinationRegionResponse> message, DestinationRegionResponse response)
		{
		}

		private void BuildPage()
		{

			#region == Page construct ==
			Label searchLabel = LabelHelper.GetLabel(this.GetType());
			Entry searchEntry = EntryHelper.GetEntry(this.GetType());
			Picker searchType = new Picker();
			searchType.Title = LanguageText.SelectSearchType;
			searchType.VerticalOptions = LayoutOptions.CenterAndExpand;
			searchType.HorizontalOptions = LayoutOptions.FillAndExpand;

			Label resultsLabel = LabelHelper.GetLabel(this.GetType());

			ListView resultsListView = new ListView();
			resultsListView.Refreshing += ListView_Refreshing;
			resultsListView.ItemTapped += ListView_ItemTapped;
			resultsListView.ItemAppearing += ListView_ItemAppearing;
			resultsListView.ItemDisappearing += ListView_ItemDisappearing;
			resultsListView.ItemTemplate =
					 new DataTemplate(() =>
					 {
						 var StateNameLabel = new Label();
						 StateNameLabel.VerticalOptions = LayoutOptions.Center;
						 StateNameLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
						 StateNameLabel.HorizontalTextAlignment = TextAlignment.Start;
						 StateNameLabel.VerticalTextAlignment = TextAlignment.Center;
						 // The path is a string literal rather than nameof, so renaming the row's
						 // Description property would not be caught at compile time. The label
						 // would just show nothing.
						 StateNameLabel.SetBinding(Label.TextProperty, new Binding("Description"));


						 var chevron = new Image();
						 chevron.Source = "VeroBaseBlackChevron.png";
						 chevron.VerticalOptions = LayoutOptions.CenterAndExpand;
						 chevron.Aspect = Aspect.AspectFit;

						 var lineItem = new StackLayout
						 {
							 Orientation = StackOrientation.Horizontal,
							 Spacing = 4,
							 Padding = new Thickness(8),
							 HorizontalOptions = LayoutOptions.FillAndExpand,
							 BackgroundColor = AppResources.Colors.SytadorWhite,
							 Children =
						{
							 StateNameLabel,
							 chevron
						 }
						 };
						 var view = new ViewCell { View = lineItem };

						 return view;
					 });
			#endregion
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
		/// This is the interface member, called with the failed request message and its response.
		/// </summary>
		public void OnApiGeneralError(Api<DestinationRegionResponse> message, DestinationRegionResponse response)
		{
		}

		private void TryAgain_Clicked(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The handler has no await, so it runs to completion synchronously despite being async.
		/// </summary>
		private async void ListView_ItemTapped(object sender, ItemTappedEventArgs e)
		{
			var ee = e;
			var item = ee.Item;
			if (item == null)
			{
				return;
			}

			// Only items that convert to a DestinationRegionRow go on. The event is raised while
			// this page is still on the stack, so closing it is left to the caller or subscriber.
			var myState = item.As<DestinationRegionRow>();
			if (myState == null)
			{
				return;
			}

            // Raise event as the selection being reported.
			OnStateSelected(new StateSelectedEventArg(myState, "State_Selected"));
		}
		#endregion
	}
}
