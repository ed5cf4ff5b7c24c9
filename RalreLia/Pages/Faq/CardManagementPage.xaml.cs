/*
 * Shows four card-management FAQ rows, each with an icon, text, bold text, a question and a
 * bEnabled flag, and sends row taps by index. Rows 0 and 1 push a FaqDisplayPage with the
 * card-management header, and only on tablets. Rows 2 and 3 pass their answer text to
 * URLTapCommand on every device. The toolbar button returns to the root, or to the previous page
 * when bSinglePageExit is true.
 */
using System;
using System.Collections.Generic;
using RalreLia.Pages.Faq;
using RalreLia.Resx;
using RalreLia.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static RalreLia.FontAwesomeIcon;

namespace RalreLia.Pages.Faq
{
	public partial class CardManagementPage : ContentPage
	{
		public CardManagementPage(bool bSinglePageExit = false)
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

			List<FaqBulletListItem> lstFaqBulletListItems = new List<FaqBulletListItem>();
			// The text joins two resource strings with " } " between them. The first two rows are
			// added with bEnabled false and the last two with true.
			lstFaqBulletListItems.Add(new FaqBulletListItem { icon = FontAwesomeIcon.CreditCard, text = R.String(() => FAQ.CM_GO_TO_MORE) + " } " + R.String(() => FAQ.AM_CREDIT_CARD_MANAGEMENT), boldText = R.String(() => FAQ.CMS_TRANSACTION_LIMIT), questionMarkText = R.String(() => FAQ.CMS_TRANSACTION_LIMIT), bEnabled = false });
			// A string plus the char ' ' plus a string gives the two texts separated by one space.
			lstFaqBulletListItems.Add(new FaqBulletListItem { icon = FontAwesomeIcon.Comment, text = R.String(() => FAQ.CM_CALL) + ' ' + R.String(() => FAQ.CMS_CUSTOMER_SERVICE_156), boldText = R.String(() => FAQ.CMS_SET_ALERTS), questionMarkText = R.String(() => FAQ.CMS_SET_ALERTS), bEnabled = false });
			lstFaqBulletListItems.Add(new FaqBulletListItem { icon = FontAwesomeIcon.Phone, text = R.String(() => FAQ.CMS_CUSTOMER_SERVICE_156), boldText = R.String(() => FAQ.CMS_CUSTOMER_SERVICE_156), questionMarkText = R.String(() => FAQ.CMS_CUSTOMER_SERVICE_156), bEnabled = true });
			lstFaqBulletListItems.Add(new FaqBulletListItem { icon = FontAwesomeIcon.Bolt, text = R.String(() => FAQ.CMS_CUSTOMER_SERVICE), boldText = R.String(() => FAQ.CMS_CUSTOMER_SERVICE), questionMarkText = R.String(() => FAQ.CMS_CUSTOMER_SERVICE), bEnabled = true });

			bulletList.ItemsSource = lstFaqBulletListItems;
			bulletList.ItemSelected += async (sender, e) =>
			{
				if (e.SelectedItem == null)
				{
					return;
				}

				// Clearing the selection raises ItemSelected again with null, which the check
				// above ignores. It also lets the same row be tapped twice.
				bulletList.SelectedItem = null;

				// Rows 0 and 1 act only on tablets. On phones the tap just returns.
				if (lstFaqBulletListItems.FindIndex(x => x == (FaqBulletListItem)e.SelectedItem) == 0)
				{
					if (StaticData.IsTablet)
					{
						FaqDisplayPage simplePage = new FaqDisplayPage(R.String(() => FAQ.CARD_MGMT_HEADER),
							 R.String(() => FAQ.CMS_TRANSACTION_LIMIT), R.String(() => FAQ.CMS_TRANSACTION_LIMIT_ANSWER),
							 bSinglePageExit: StaticData.bFaqDisplayPageWireframeSelectedItemPopPageTrue);
						await Navigation.PushAsync(simplePage);
					}
					return;
				}

				if (lstFaqBulletListItems.FindIndex(x => x == (FaqBulletListItem)e.SelectedItem) == 1)
				{
					if (StaticData.IsTablet)
					{
						FaqDisplayPage simplePage = new FaqDisplayPage(R.String(() => FAQ.CARD_MGMT_HEADER),
							R.String(() => FAQ.CMS_SET_ALERTS), R.String(() => FAQ.CMS_SET_ALERTS_ANSWER),
							bSinglePageExit: StaticData.bFaqDisplayPageWireframeSelectedItemPopPageTrue);
						await Navigation.PushAsync(simplePage);
					}
					return;
				}

				if (lstFaqBulletListItems.FindIndex(x => x == (FaqBulletListItem)e.SelectedItem) == 2)
				{
					// The _ANSWER resource string, not the row's own text, is what URLTapCommand
					// receives.
					await URLTapCommand(R.String(() => FAQ.CMS_CUSTOMER_SERVICE_156_ANSWER));
					return;
				}

				// There is no final alert here, so an item FindIndex cannot match is silently
				// ignored.
				if (lstFaqBulletListItems.FindIndex(x => x == (FaqBulletListItem)e.SelectedItem) == 3)
				{
					await URLTapCommand(R.String(() => FAQ.CMS_CUSTOMER_SERVICE_ANSWER));

					return;
				}
			};

			PageBackgroundIcon(StaticData.faqIcon, scrollView);
		}
	}
}
