/*
 * Shows four authentication FAQ rows and maps each tap, by index, to an answer. Unlike most of the
 * FAQ pages here, nothing is limited to tablets. Rows 0 to 2 push a FaqDisplayPage on every
 * device, and row 3 opens its answer through URLTapCommand. For row 1 the answer is chosen at tap
 * time from StaticData.ShowBiometricFaq and StaticData.IsFaceIdSelected, so it can change while
 * the page stays open.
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
	public partial class AuthenticationPage : ContentPage
	{
		public AuthenticationPage()
		{
			InitializeComponent();

			// Index order follows the Add calls: compatibility 0, TOUCH_ID_CONTENT 1,
			// FACE_ID_CONTENT 2, disclaimer 3.
			List<FaqBulletListItem> lstFaqBulletListItems = new List<FaqBulletListItem>();

			lstFaqBulletListItems.Add(new FaqBulletListItem { icon = FontAwesomeIcon.Tablet, text = R.String(() => FAQ.AUTH_DEVICES), boldText = R.String(() => FAQ.AUTH_APP), questionMarkText = R.String(() => FAQ.AUTH_COMPATABILITY) });

			lstFaqBulletListItems.Add(new FaqBulletListItem { icon = FontAwesomeIcon.UserCircle, text = R.String(() => FAQ.TOUCH_ID_CONTENT), boldText = R.String(() => FAQ.AD_TOUCH_ID), questionMarkText = R.String(() => FAQ.AUTH_TOUCH_ID) });

			lstFaqBulletListItems.Add(new FaqBulletListItem { icon = FontAwesomeIcon.UserCircle, text = R.String(() => FAQ.FACE_ID_CONTENT), boldText = R.String(() => FAQ.FACE_ID), questionMarkText = R.String(() => FAQ.AUTH_FACE_ID) });

			lstFaqBulletListItems.Add(new FaqBulletListItem { icon = FontAwesomeIcon.WarningForFAQ, text = R.String(() => FAQ.AUTH_DISCLAIMER), questionMarkText = R.String(() => FAQ.AUTH_RESTRICTIONS) });

			bulletList.ItemsSource = lstFaqBulletListItems;

			bulletList.ItemSelected += async (sender, e) =>
			{
				if (e.SelectedItem == null)
				{
					return;
				}

				// Resetting the selection raises ItemSelected again with null, which the check
				// above ignores. It also lets the same row be tapped twice.
				bulletList.SelectedItem = null;

				if (lstFaqBulletListItems.FindIndex(x => x == (FaqBulletListItem)e.SelectedItem) == 0)
				{
					FaqDisplayPage simplePage = new FaqDisplayPage(R.String(() => FAQ.ACCOUNT_HEADER),
						R.String(() => FAQ.AUTH_COMPATABILITY), R.String(() => FAQ.AUTH_COMPATABILITY_ANSWER),
						bSinglePageExit: StaticData.bFaqDisplayPageWireframeSelectedItemPopPageTrue);
					await Navigation.PushAsync(simplePage);
					return;
				}

				if (lstFaqBulletListItems.FindIndex(x => x == (FaqBulletListItem)e.SelectedItem) == 1)
				{
					// When ShowBiometricFaq is false this row always shows the AUTH_TOUCH_ID
					// question and answer. When it is true, IsFaceIdSelected picks between the two
					// pairs.
					if (!StaticData.ShowBiometricFaq)
					{
						FaqDisplayPage simplePage = new FaqDisplayPage(R.String(() => FAQ.ACCOUNT_HEADER),
							R.String(() => FAQ.AUTH_TOUCH_ID), R.String(() => FAQ.AUTH_TOUCH_ID_ANSWER),
							bSinglePageExit: StaticData.bFaqDisplayPageWireframeSelectedItemPopPageTrue);
						await Navigation.PushAsync(simplePage);
					}
					else
					{
						// Any value other than true takes the else branch and shows the
						// AUTH_TOUCH_ID pair.
						if (StaticData.IsFaceIdSelected == true)
						{
							FaqDisplayPage simplePage = new FaqDisplayPage(R.String(() => FAQ.ACCOUNT_HEADER),
								R.String(() => FAQ.AUTH_FACE_ID), R.String(() => FAQ.AUTH_FACE_ID_ANSWER),
								bSinglePageExit: StaticData.bFaqDisplayPageWireframeSelectedItemPopPageTrue);
							await Navigation.PushAsync(simplePage);
						}
						else
						{
							FaqDisplayPage simplePage = new FaqDisplayPage(R.String(() => FAQ.ACCOUNT_HEADER),
								R.String(() => FAQ.AUTH_TOUCH_ID), R.String(() => FAQ.AUTH_TOUCH_ID_ANSWER),
								bSinglePageExit: StaticData.bFaqDisplayPageWireframeSelectedItemPopPageTrue);
							await Navigation.PushAsync(simplePage);
						}

					}


					return;
				}

				// The third row always shows the AUTH_FACE_ID pair, the same page row 1 shows when
				// IsFaceIdSelected is true.
				if (lstFaqBulletListItems.FindIndex(x => x == (FaqBulletListItem)e.SelectedItem) == 2)
				{
					FaqDisplayPage simplePage = new FaqDisplayPage(R.String(() => FAQ.ACCOUNT_HEADER),
						R.String(() => FAQ.AUTH_FACE_ID), R.String(() => FAQ.AUTH_FACE_ID_ANSWER),
						bSinglePageExit: StaticData.bFaqDisplayPageWireframeSelectedItemPopPageTrue);
					await Navigation.PushAsync(simplePage);
					return;
				}

				if (lstFaqBulletListItems.FindIndex(x => x == (FaqBulletListItem)e.SelectedItem) == 3)
				{
					// The restrictions answer goes through URLTapCommand instead of a pushed page.
					await URLTapCommand(R.String(() => FAQ.AUTH_RESTRICTIONS_ANSWER));
					// Indexes 0 to 3 all return before the alert below, so it shows only when
					// FindIndex returns -1.
					return;
				}

				// default is unexpected situation
				await DisplayAlert(R.String(() => Error.MissingResource), R.String(() => Error.MissingLocalisedResource), R.String(() => Common.Cancel));
			};

			PageBackgroundIcon(StaticData.faqIcon, scrollView);
		}
	}
}
