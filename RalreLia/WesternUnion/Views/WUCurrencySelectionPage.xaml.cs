/*
 * A pushed page that lets the user pick a currency from a list and reports the choice back through
 * the CurrencySelected event. BuildPage creates the search controls and the result list, and gives
 * the list a template that shows each currency's ISO code, its description and a chevron. A tap
 * goes to ListView_ItemTapped. It drops taps on empty or non-currency items, pops the page, and
 * then raises the event. Subscribers therefore run after navigation back has begun.
 */
using System;
using Xamarin.Forms;

namespace RalreLia.WesternUnion.Views
{
	public class WUCurrencySelectionPage : ContentPage
	{

		/// <summary>
		/// Raised at most once per accepted tap, carrying the chosen Currency and a fixed message
		/// text.
		/// </summary>
		public event CurrencySelectedEventHandler CurrencySelected;

		/// <summary>
		/// The null-conditional call makes this a no-op when nothing has subscribed.
		/// </summary>
		protected virtual void OnCurrencySelected(CurrencySelectedEventArg e)
		{
			CurrencySelected?.Invoke(this, e);
		}

		public WUCurrencySelectionPage(Currency _currency)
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
			// The helpers receive this page's type, so any per-page styling they apply is chosen
			// by that type.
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

			// The factory runs once per created cell, so each row gets its own labels and image.
			// Its bindings resolve against that row's item, which is expected to be a Currency,
			// and nameof keeps the paths in step with the Currency property names.
			resultsListView.ItemTemplate =
				new DataTemplate(() =>
				{
					Label CurrencyISOLabel = new Label();
					CurrencyISOLabel.VerticalOptions = LayoutOptions.Center;
					CurrencyISOLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
					CurrencyISOLabel.HorizontalTextAlignment = TextAlignment.Start;
					CurrencyISOLabel.VerticalTextAlignment = TextAlignment.Center;
					CurrencyISOLabel.SetBinding(Label.TextProperty, new Binding(nameof(Currency.CurrencyISOCodeAlpha)));

					Label CurrencyDescriptionLabel = new Label();
					CurrencyDescriptionLabel.VerticalOptions = LayoutOptions.Center;
					CurrencyDescriptionLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
					CurrencyDescriptionLabel.HorizontalTextAlignment = TextAlignment.Start;
					CurrencyDescriptionLabel.VerticalTextAlignment = TextAlignment.Center;
					CurrencyDescriptionLabel.SetBinding(Label.TextProperty, new Binding(nameof(Currency.CurrencyDescription)));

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
						CurrencyISOLabel,
						CurrencyDescriptionLabel,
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
		/// A tap on a null item is ignored. So is a tap on an item whose As&lt;Currency&gt;
		/// conversion gives null. In both cases the page stays open and no event is raised.
		/// </summary>
		private void ListView_ItemTapped(object sender, ItemTappedEventArgs e)
		{
			var args = e;
			var item = args.Item;
			if (item == null)
			{
				return;
			}

			var myCurrency = item.As<Currency>();
			if (myCurrency == null)
			{
				return;
			}

			// Visual indication that selection was made.
			this.Navigation.PopAsync();

			// Raise event as the selection being reported.
			OnCurrencySelected(new CurrencySelectedEventArg(myCurrency, "Currency Selected"));
		}
		#endregion
	}
}
