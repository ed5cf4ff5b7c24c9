/*
 * Shows a one-row credit-score FAQ page together with a score icon and an open-account button. The
 * row pushes a FaqDisplayPage on every device. FillOutScreen runs in the constructor and on each
 * OnAppearing. It takes the glyph from StaticData.creditScore and attaches a command that clears
 * account-opening state before navigating to the account-opening web page. The toolbar button pops
 * to the root, or to the previous page when _bSinglePageExit is true.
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
	public partial class CreditScorePage : ContentPage
	{
		public CreditScorePage(bool _bSinglePageExit = false)

		{
			InitializeComponent();

			FillOutScreen();

			ToolbarItem next = new ToolbarItem();
			next.Text = Resx.R.String(() => Common.MobileBank);
			next.Clicked += async (sender, e) =>
			{
				if (_bSinglePageExit == false)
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
			// Index 0 is the only row, so the handler below has a single case.
			lstFaqBulletListItems.Add(new FaqBulletListItem { icon = FontAwesomeIcon.Chart, text = R.String(() => FAQ.CP_UPDATED_EACH_DAY), boldText = R.String(() => FAQ.CP_UPDATED_EACH_DAY_BOLD_TEXT), questionMarkText = R.String(() => FAQ.CP_UPDATED_EACH_DAY_TEXT) });

			bulletList.ItemsSource = lstFaqBulletListItems;
			bulletList.ItemSelected += async (sender, e) =>
			{
				if (e.SelectedItem == null)
				{
					return;
				}

				bulletList.SelectedItem = null;

				if (lstFaqBulletListItems.FindIndex(x => x == (FaqBulletListItem)e.SelectedItem) == 0)
				{
					FaqDisplayPage simplePage = new FaqDisplayPage(R.String(() => FAQ.CP_HEADER),
						R.String(() => FAQ.CP_UPDATED_EACH_DAY_TEXT), R.String(() => FAQ.CP_UPDATED_EACH_DAY_ANSWER),
						bSinglePageExit: StaticData.bFaqDisplayPageWireframeSelectedItemPopPageTrue);
					await Navigation.PushAsync(simplePage);
					return;
				}
			};

			PageBackgroundIcon(StaticData.faqIcon, scrollView);


		}
		/// <summary>
		/// Runs FillOutScreen again on each appearance, so a changed StaticData.creditScore redraws
		/// the icon.
		/// </summary>
		protected override void OnAppearing()
		{
			FillOutScreen();
		}

		private void FillOutScreen()
		{
			// The character at index 2 picks the glyph. For example, a score of 742 gives "2" and
			// GetCSService(2). The string must be at least three characters long, or Substring
			// throws ArgumentOutOfRangeException.
			string creditScore = Convert.ToString(StaticData.creditScore) ?? "000";
			FA csChar = FO.INSTANCE.fontAwesomeService.GetCSService(Convert.ToInt16(creditScore.Substring(2, 1)));

			csIcon1.String = "000";


			// The glyph is rendered in the blue string color at the standard FontAwesome height
			// and width.
			csIcon2.Source = FO.INSTANCE.fontAwesomeService.awesomeSvgImageSource(csChar, StaticData.SytadorNationalBankBlueString, FontAwesomeIcon.FA_HEIGHT, FontAwesomeIcon.FA_WIDTH);


			// openaccount

			btnOpenanAccount.Command = new Command(() =>
			{
				// The account-opening fields and page tracking are cleared first, so the opening
				// flow starts with no earlier selection.
				StaticData.SelectedAccountToOpenString = "";
				StaticData.AccountOpeningMainPageCost = "";
				StaticData.AccountOpeningMainPageEnableDisableAccountButton = "";
				StaticData.TempLUCAPage = StaticData.LUCAPage;
				StaticData.PreviousPage = "";
				// The absolute URI builds a new navigation stack, with title and bSinglePageExit
				// passed as query parameters. NavigateAsync is not awaited, so the command returns
				// before navigation finishes.
				App.Instance.PrismUnityApp.NavigationService.NavigateAsync(new Uri("/NavigationPage/QuickAccessMorePage/SharedRouterPage/OpenAccountWebViewPage?title=" + R.String(() => LogOn.OpenAccount_NEWTitle) + "&bSinglePageExit=" + StaticData.bFaqDisplayPageWireframeSelectedItemPopPageFalse, UriKind.Absolute));

			});
		}
	}
}
