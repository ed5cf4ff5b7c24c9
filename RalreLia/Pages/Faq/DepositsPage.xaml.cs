/*
 * Builds the deposits FAQ menu. The menu is a fixed list of five bullet rows, each with an icon, a
 * body text, a bold title and a question text, all read from localized resources. Tapping a row
 * clears the selection and uses the row's position in the list to push a FaqDisplayPage holding
 * that row's question and its answer. Each answer page shares one header resource and one exit
 * flag from StaticData.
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
	public partial class DepositsPage : ContentPage
	{
		public DepositsPage()
		{
			InitializeComponent();

			// Row order matters: the tap handler below identifies rows only by their index (0 to
			// 4), so inserting or reordering rows here means renumbering those branches too.
			List<FaqBulletListItem> lstFaqBulletListItems = new List<FaqBulletListItem>();
			lstFaqBulletListItems.Add(new FaqBulletListItem { icon = FontAwesomeIcon.StickyNote, text = R.String(() => FAQ.VM_SNAP_OF_A_CHECK_CONTENT), boldText = R.String(() => FAQ.VM_SNAP_OF_A_CHECK), questionMarkText = R.String(() => FAQ.VM_WHAT_IS) });

			lstFaqBulletListItems.Add(new FaqBulletListItem { icon = FontAwesomeIcon.Camera, text = R.String(() => FAQ.VM_PHOTO_CONTENT), boldText = R.String(() => FAQ.VM_PHOTO), questionMarkText = R.String(() => FAQ.VM_DEPOSIT_CHECK) });

			lstFaqBulletListItems.Add(new FaqBulletListItem { icon = FontAwesomeIcon.DollarSign, text = R.String(() => FAQ.VM_WHEN_GET_CONTENT), boldText = R.String(() => FAQ.VM_WHEN_GET), questionMarkText = R.String(() => FAQ.VM_WHEN_GET_DEPOSIT) });

			lstFaqBulletListItems.Add(new FaqBulletListItem { icon = FontAwesomeIcon.WarningForFAQ, text = R.String(() => FAQ.VM_SUYBJECT_TO_CONTENT), boldText = R.String(() => FAQ.VM_SUYBJECT_TO), questionMarkText = R.String(() => FAQ.VM_EXCEED_LIMIT) });

			lstFaqBulletListItems.Add(new FaqBulletListItem { icon = FontAwesomeIcon.Ban, text = R.String(() => FAQ.VM_E_DEPOSIT_CONTENT), boldText = R.String(() => FAQ.VM_E_DEPOSIT), questionMarkText = R.String(() => FAQ.VM_DEPOSIT_MULTIPLE) });

			// The handler captures this same list instance, so its FindIndex calls see exactly the
			// objects the ListView hands back as SelectedItem.
			bulletList.ItemsSource = lstFaqBulletListItems;

			bulletList.ItemSelected += async (sender, e) =>
			{
				// Setting SelectedItem to null below raises ItemSelected again with a null item;
				// this early return makes that second event a no-op.
				if (e.SelectedItem == null)
				{
					return;
				}

				// Clearing the selection lets the same row be tapped again later. Without it, a
				// second tap on an already selected row raises no new event.
				bulletList.SelectedItem = null;

				// FindIndex returns the position of the tapped object, for example 0 for the
				// check-snapshot row, which opens the VM_WHAT_IS question with VM_WHAT_IS_ANSWER.
				// Any index outside 0–4 matches no branch and nothing is pushed.
				if (lstFaqBulletListItems.FindIndex(x => x == (FaqBulletListItem)e.SelectedItem) == 0)
				{
					// The question passed here is the same resource the row shows as its
					// questionMarkText. The answer uses the matching _ANSWER key.
					FaqDisplayPage simplePage = new FaqDisplayPage(R.String(() => FAQ.VM_HEADER),
						R.String(() => FAQ.VM_WHAT_IS), R.String(() => FAQ.VM_WHAT_IS_ANSWER),
						bSinglePageExit: StaticData.bFaqDisplayPageWireframeSelectedItemPopPageTrue);
					await Navigation.PushAsync(simplePage);
					return;
				}

				if (lstFaqBulletListItems.FindIndex(x => x == (FaqBulletListItem)e.SelectedItem) == 1)
				{
					FaqDisplayPage simplePage = new FaqDisplayPage(R.String(() => FAQ.VM_HEADER),
						R.String(() => FAQ.VM_DEPOSIT_CHECK), R.String(() => FAQ.VM_DEPOSIT_CHECK_ANSWER),
						bSinglePageExit: StaticData.bFaqDisplayPageWireframeSelectedItemPopPageTrue);
					await Navigation.PushAsync(simplePage);
					return;
				}

				if (lstFaqBulletListItems.FindIndex(x => x == (FaqBulletListItem)e.SelectedItem) == 2)
				{
					FaqDisplayPage simplePage = new FaqDisplayPage(R.String(() => FAQ.VM_HEADER),
						R.String(() => FAQ.VM_WHEN_GET_DEPOSIT), R.String(() => FAQ.VM_WHEN_GET_DEPOSIT_ANSWER),
						bSinglePageExit: StaticData.bFaqDisplayPageWireframeSelectedItemPopPageTrue);
					await Navigation.PushAsync(simplePage);
					return;
				}

				if (lstFaqBulletListItems.FindIndex(x => x == (FaqBulletListItem)e.SelectedItem) == 3)
				{
					FaqDisplayPage simplePage = new FaqDisplayPage(R.String(() => FAQ.VM_HEADER),
						R.String(() => FAQ.VM_EXCEED_LIMIT), R.String(() => FAQ.VM_EXCEED_LIMIT_ANSWER),
						bSinglePageExit: StaticData.bFaqDisplayPageWireframeSelectedItemPopPageTrue);
					await Navigation.PushAsync(simplePage);
					return;
				}

				if (lstFaqBulletListItems.FindIndex(x => x == (FaqBulletListItem)e.SelectedItem) == 4)
				{
					FaqDisplayPage simplePage = new FaqDisplayPage(R.String(() => FAQ.VM_HEADER),
						R.String(() => FAQ.VM_DEPOSIT_MULTIPLE), R.String(() => FAQ.VM_DEPOSIT_MULTIPLE_ANSWER),
						bSinglePageExit: StaticData.bFaqDisplayPageWireframeSelectedItemPopPageTrue);
					await Navigation.PushAsync(simplePage);
					return;
				}
			};

			// Runs once, after the list and handler are set up, passing the shared FAQ icon and
			// this page's scrollView to PageBackgroundIcon.
			PageBackgroundIcon(StaticData.faqIcon, scrollView);
		}
	}
}
