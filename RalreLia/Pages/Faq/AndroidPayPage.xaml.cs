/*
 * Builds an FAQ page of tappable bullet rows from localized strings, adds a toolbar button that
 * leaves the page, and sends each row tap either to URLTapCommand or to a pushed FaqDisplayPage.
 * The constructor flag decides whether that toolbar button pops to the navigation root or only
 * removes this page. Taps are matched to rows by position in the list, so the order in which rows
 * are added fixes which branch each tap takes.
 */
using System;
using System.Collections.Generic;
using RalreLia.Pages.Faq;
using RalreLia.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static RalreLia.FontAwesomeIcon;

namespace RalreLia.Pages.Faq
{
	public partial class AndroidPayPage : ContentPage
	{
		/// <summary>
		/// bSinglePageExit defaults to false, which gives the pop-to-root behavior. The Clicked
		/// lambda captures it, so the value chosen at construction applies to every later tap.
		/// </summary>
		public AndroidPayPage(bool bSinglePageExit = false)

		{
			InitializeComponent();

			ToolbarItem next = new ToolbarItem();
			next.Text = Resx.R.String(() => Common.MobileBank);
			next.Clicked += async (sender, e) =>
			{
				if (bSinglePageExit == false)
				{
					await Navigation.PopToRootAsync(true);
				}
				else
				{

					await Navigation.PopAsync(true);
				}
			};
			ToolbarItems.Add(next);

			// Row order here is the index the ItemSelected handler tests: 0 is the store row and 1
			// is the app row.
			List<FaqBulletListItem> lstFaqBulletListItems = new List<FaqBulletListItem>();
			lstFaqBulletListItems.Add(new FaqBulletListItem { icon = FontAwesomeIcon.ShoppingBasket, text = R.String(() => FAQ.AD_IN_STORE_CONTENT), questionMarkText = R.String(() => FAQ.AD_WHERE_WORKS) });

			lstFaqBulletListItems.Add(new FaqBulletListItem { icon = FontAwesomeIcon.Tablet, text = R.String(() => FAQ.AD_ANDROID_APP_CONTENT), boldText = R.String(() => FAQ.AD_ANDROID_APP), questionMarkText = R.String(() => FAQ.AC_UPDATE_QUESTION) });

			bulletList.ItemsSource = lstFaqBulletListItems;
			bulletList.ItemSelected += async (sender, e) =>
			{
				if (e.SelectedItem == null)
				{
					return;
				}

				// Clearing the selection raises ItemSelected again with a null item, and the check
				// above returns at once for it. Clearing also lets the same row be tapped twice in
				// a row.
				bulletList.SelectedItem = null;

				// On devices that are not tablets, a tap on this row does nothing but still
				// returns.
				if (lstFaqBulletListItems.FindIndex(x => x == (FaqBulletListItem)e.SelectedItem) == 0)
				{
					if (StaticData.IsTablet)
					{
						await URLTapCommand(R.String(() => FAQ.AD_IN_STORE_CONTENT));
					}
					return;
				}

				if (lstFaqBulletListItems.FindIndex(x => x == (FaqBulletListItem)e.SelectedItem) == 1)
				{
					if (StaticData.IsTablet)
					{
						// The pushed page takes its question from the tapped item's boldText, not
						// from its questionMarkText.
						FaqDisplayPage simplePage = new FaqDisplayPage(R.String(() => FAQ.ACCOUNT_HEADER),
							((FaqBulletListItem)e.SelectedItem).boldText, R.String(() => FAQ.AD_GET_THE_APP_ANSWER),
							bSinglePageExit: StaticData.bFaqDisplayPageWireframeSelectedItemPopPageTrue);
						await Navigation.PushAsync(simplePage);
					}
					return;
				}

				if (lstFaqBulletListItems.FindIndex(x => x == (FaqBulletListItem)e.SelectedItem) == 2)
				{
					if (StaticData.IsTablet)
					{
						FaqDisplayPage simplePage = new FaqDisplayPage(R.String(() => FAQ.ACCOUNT_HEADER),
							((FaqBulletListItem)e.SelectedItem).questionMarkText, R.String(() => FAQ.AC_UPDATE_ANSWER),
							bSinglePageExit: StaticData.bFaqDisplayPageWireframeSelectedItemPopPageTrue);
						await Navigation.PushAsync(simplePage);
					}
					return;


				}

			};

			PageBackgroundIcon(StaticData.faqIcon, scrollView);
		}
	}
}
