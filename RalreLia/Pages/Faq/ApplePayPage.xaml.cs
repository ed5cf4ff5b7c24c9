/*
 * Shows the ApplePay FAQ as three bullet rows and maps each tap to an action by the row's index in
 * the list. Every action runs only on tablets: rows 0 and 2 open their text through URLTapCommand,
 * and row 1 pushes a FaqDisplayPage built from fixed resource strings. On phones a tap clears the
 * selection and does nothing else. A selected object that matches no row falls through to a
 * missing-resource alert.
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
	public partial class ApplePayPage : ContentPage
	{
		public ApplePayPage()
		{
			InitializeComponent();

			// The order of the Add calls sets the indexes the handler tests: store 0, app 1,
			// restriction 2.
			List<FaqBulletListItem> lstFaqBulletListItems = new List<FaqBulletListItem>();
			lstFaqBulletListItems.Add(new FaqBulletListItem { icon = FontAwesomeIcon.ShoppingBasket, text = R.String(() => FAQ.AP_IN_STORE_CONTENT), questionMarkText = R.String(() => FAQ.AP_WHERE_WORKS) });

			lstFaqBulletListItems.Add(new FaqBulletListItem { icon = FontAwesomeIcon.Tablet, text = R.String(() => FAQ.AP_IOS_APP_CONTENT), boldText = R.String(() => FAQ.AD_IOS_APP), questionMarkText = R.String(() => FAQ.AP_UPDATE_QUESTION) });

			lstFaqBulletListItems.Add(new FaqBulletListItem { icon = FontAwesomeIcon.WarningForFAQ, text = R.String(() => FAQ.AUTH_DISCLAIMER), questionMarkText = R.String(() => FAQ.AP_RESTRICT_QUESTION) });

			bulletList.ItemsSource = lstFaqBulletListItems;

			bulletList.ItemSelected += async (sender, e) =>
			{
				if (e.SelectedItem == null)
				{
					return;
				}

				// Clearing the selection raises ItemSelected again with null, which the check
				// above ignores. It also lets the same row be tapped again.
				bulletList.SelectedItem = null;

				if (lstFaqBulletListItems.FindIndex(x => x == (FaqBulletListItem)e.SelectedItem) == 0)
				{
					if (StaticData.IsTablet)
					{
						await URLTapCommand(R.String(() => FAQ.AP_IN_STORE_CONTENT));
					}
					return;
				}

				if (lstFaqBulletListItems.FindIndex(x => x == (FaqBulletListItem)e.SelectedItem) == 1)
				{
					if (StaticData.IsTablet)
					{
						// Unlike AndroidPayPage, the question comes from a fixed resource and not
						// from the tapped item.
						FaqDisplayPage simplePage = new FaqDisplayPage(R.String(() => FAQ.ACCOUNT_HEADER),
							R.String(() => FAQ.AP_GET_THE_APP_QUESTION), R.String(() => FAQ.AP_GET_THE_APP_ANSWER),
							bSinglePageExit: StaticData.bFaqDisplayPageWireframeSelectedItemPopPageTrue);
						await Navigation.PushAsync(simplePage);
					}
					return;
				}

				if (lstFaqBulletListItems.FindIndex(x => x == (FaqBulletListItem)e.SelectedItem) == 3)
				{
					if (StaticData.IsTablet)
					{
						FaqDisplayPage simplePage = new FaqDisplayPage(R.String(() => FAQ.ACCOUNT_HEADER),
							R.String(() => FAQ.AP_UPDATE_QUESTION), R.String(() => FAQ.AP_UPDATE_ANSWER),
							bSinglePageExit: StaticData.bFaqDisplayPageWireframeSelectedItemPopPageTrue);
						await Navigation.PushAsync(simplePage);
					}
					return;
				}

				// The third row answers through URLTapCommand with AP_RESTRICT_ANSWER, not with
				// the disclaimer text the row shows.
				if (lstFaqBulletListItems.FindIndex(x => x == (FaqBulletListItem)e.SelectedItem) == 2)
				{
					if (StaticData.IsTablet)
					{
						await URLTapCommand(R.String(() => FAQ.AP_RESTRICT_ANSWER));
					}
					// Each row in the list, indexes 0 to 2, returns before the alert below. The
					// alert therefore shows only when FindIndex finds no match and returns -1.
					return;
				}

				// default is unexpected situation
				await DisplayAlert(R.String(() => Error.MissingResource), R.String(() => Error.MissingLocalisedResource), R.String(() => Common.Cancel));
			};


			PageBackgroundIcon(StaticData.faqIcon, scrollView);

		}
	}
}
