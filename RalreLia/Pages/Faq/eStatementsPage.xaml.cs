/*
 * Shows five eStatements FAQ rows and opens a FaqDisplayPage for whichever row is tapped, on every
 * device. Each page uses the ASTATEMENTS_HEADER title with a fixed question and answer chosen by
 * the row's index. A selected object that matches no row falls through to a missing-resource
 * alert.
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
	public partial class eStatementsPage : ContentPage
	{
		public eStatementsPage()
		{
			InitializeComponent();

			// The order of the Add calls gives indexes 0 to 4: format, paper, missed period,
			// delivery time, view time.
			List<FaqBulletListItem> lstFaqBulletListItems = new List<FaqBulletListItem>();
			lstFaqBulletListItems.Add(new FaqBulletListItem { icon = FontAwesomeIcon.CreditCard, text = R.String(() => FAQ.AS_GO_TO_MORE_ESTATEMENTS), boldText = R.String(() => FAQ.STATUS_ESTATEMENTS), questionMarkText = R.String(() => FAQ.AS_CHANGE_FORMAT) });

			lstFaqBulletListItems.Add(new FaqBulletListItem { icon = FontAwesomeIcon.Calendar, text = R.String(() => FAQ.AS_GO_TO_CUSTOMIZE_PROFILE), boldText = R.String(() => FAQ.STATUS_ESTATEMENTS), questionMarkText = R.String(() => FAQ.AS_RECIEVE_PAPER) });

			lstFaqBulletListItems.Add(new FaqBulletListItem { icon = FontAwesomeIcon.Calendar, text = R.String(() => FAQ.AS_GO_TO_MY_ESTATEMENTS), boldText = R.String(() => FAQ.STATUS_CHANGE_TO_AN_ESTATMENT), questionMarkText = R.String(() => FAQ.AS_MISS_PERIOD) });

			// Rows 3 and 4 share their text and bold text and differ only in their question.
			lstFaqBulletListItems.Add(new FaqBulletListItem { icon = FontAwesomeIcon.Calendar, text = R.String(() => FAQ.AS_GO_TO_MY_ESTATEMENTS), boldText = R.String(() => FAQ.STATUS_OLD_STATEMENTS), questionMarkText = R.String(() => FAQ.AS_TIME_OF_DELIVERY) });

			lstFaqBulletListItems.Add(new FaqBulletListItem { icon = FontAwesomeIcon.Calendar, text = R.String(() => FAQ.AS_GO_TO_MY_ESTATEMENTS), boldText = R.String(() => FAQ.STATUS_OLD_STATEMENTS), questionMarkText = R.String(() => FAQ.AS_TIME_OF_VIEW) });

			bulletList.ItemsSource = lstFaqBulletListItems;

			bulletList.ItemSelected += async (sender, e) =>
			{
				if (e.SelectedItem == null)
				{
					return;
				}

				// Clearing the selection raises ItemSelected again with null, which is ignored
				// above. It also lets the same row be tapped again.
				bulletList.SelectedItem = null;

				// Each branch compares FindIndex with one fixed index and returns. At most one
				// page is pushed per tap.
				if (lstFaqBulletListItems.FindIndex(x => x == (FaqBulletListItem)e.SelectedItem) == 0)
				{
					FaqDisplayPage simplePage = new FaqDisplayPage(R.String(() => FAQ.ASTATEMENTS_HEADER),
						R.String(() => FAQ.AS_CHANGE_FORMAT), R.String(() => FAQ.AS_CHANGE_FORMAT_ANSWER),
						bSinglePageExit: StaticData.bFaqDisplayPageWireframeSelectedItemPopPageTrue);
					await Navigation.PushAsync(simplePage);
					return;
				}

				if (lstFaqBulletListItems.FindIndex(x => x == (FaqBulletListItem)e.SelectedItem) == 1)
				{
					FaqDisplayPage simplePage = new FaqDisplayPage(R.String(() => FAQ.ASTATEMENTS_HEADER),
						R.String(() => FAQ.AS_RECIEVE_PAPER), R.String(() => FAQ.AS_RECIEVE_PAPER_ANSWER),
						bSinglePageExit: StaticData.bFaqDisplayPageWireframeSelectedItemPopPageTrue);
					await Navigation.PushAsync(simplePage);
					return;
				}

				if (lstFaqBulletListItems.FindIndex(x => x == (FaqBulletListItem)e.SelectedItem) == 2)
				{
					FaqDisplayPage simplePage = new FaqDisplayPage(R.String(() => FAQ.ASTATEMENTS_HEADER),
						R.String(() => FAQ.AS_MISS_PERIOD), R.String(() => FAQ.AS_MISS_PERIOD_ANSWER),
						bSinglePageExit: StaticData.bFaqDisplayPageWireframeSelectedItemPopPageTrue);
					await Navigation.PushAsync(simplePage);
					return;
				}

				if (lstFaqBulletListItems.FindIndex(x => x == (FaqBulletListItem)e.SelectedItem) == 3)
				{
					FaqDisplayPage simplePage = new FaqDisplayPage(R.String(() => FAQ.ASTATEMENTS_HEADER),
						R.String(() => FAQ.AS_TIME_OF_DELIVERY), R.String(() => FAQ.AS_TIME_OF_DELIVERY_ANSWER),
						bSinglePageExit: StaticData.bFaqDisplayPageWireframeSelectedItemPopPageTrue);
					await Navigation.PushAsync(simplePage);
					return;
				}

				if (lstFaqBulletListItems.FindIndex(x => x == (FaqBulletListItem)e.SelectedItem) == 4)
				{
					// The fifth row pairs its own AS_TIME_OF_VIEW question with
					// AS_TIME_OF_DELIVERY_ANSWER, so rows 3 and 4 show the same answer text.
					FaqDisplayPage simplePage = new FaqDisplayPage(R.String(() => FAQ.ASTATEMENTS_HEADER),
						R.String(() => FAQ.AS_TIME_OF_VIEW), R.String(() => FAQ.AS_TIME_OF_DELIVERY_ANSWER),
						bSinglePageExit: StaticData.bFaqDisplayPageWireframeSelectedItemPopPageTrue);
					await Navigation.PushAsync(simplePage);
					// Indexes 0 to 4 all return before the alert below, so it shows only when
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
