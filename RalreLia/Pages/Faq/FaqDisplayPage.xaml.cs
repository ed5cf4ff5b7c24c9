/*
 * Shows a FAQ question and answer. labelHeader is compared against several title elements to
 * decide which FaqDisplay parser lays out the answer in labelAnswer. The authentication and
 * website paths also depend on the question text and, for one website question, on the platform.
 * An optional disclaimer and a toolbar exit button are added last.
 */
using System;
using RalreLia.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.Pages.Faq
{
	public partial class FaqDisplayPage : ContentPage
	{
		public FaqDisplayPage(string header, string question, string answer, bool bSinglePageExit = false, string disclaimer = null)
		{
			InitializeComponent();

			labelHeader.InitialString = header;
			labelQuestion.String = question;

			// A null answer returns early. No parser runs, the disclaimer label keeps its XAML
			// visibility, and no toolbar button is added.
			if (null == answer)
			{
				return;
			}

			// Hidden by default; shown again only when a non-empty disclaimer is passed.
			disclaimerLabel.IsVisible = false;
			labelAnswer.Text = answer;

			// Catch / parse authentication data
			if (labelHeader == authenticationTitle)
			{
				// The Touch ID question parses with the flag true; every other authentication
				// question parses with false.
				if (question == Resx.R.String(() => FAQ.AUTH_TOUCH_ID))
				{
					FaqDisplay.ParseAuthenticationData(answer, labelAnswer, true);

					if (Resx.R.String(() => FAQ.TOUCH_ID_TEXT_CONTINUE) == null)
					{
						FaqDisplay.ParseAuthenticationData(answer, labelAnswer, true);
					}
				}
				else
				{
					FaqDisplay.ParseAuthenticationData(answer, labelAnswer, false);
				}
			}

			if (labelHeader == creditManagementTitle)
			{
				FaqDisplay.ParseCreditCardManagementData(answer, labelAnswer);
			}

			if (labelHeader == walletManagementTitle)
			{
				FaqDisplay.ParseDataWalletManagement(answer, labelAnswer);
			}

			// Only the remembered-browser question is parsed here. Other website questions keep
			// the plain text set above.
			if (labelHeader == websiteTitle)
			{
				if (question == Resx.R.String(() => FAQ.REMEMBERED_BROWSER_QUESTION))
				{
					// Android reuses the authentication parser with true; other platforms use the
					// website parser with arguments 5 and true.
					if (Device.RuntimePlatform == Device.Android)
					{
						FaqDisplay.ParseAuthenticationData(answer, labelAnswer, true);
					}

					else
					{
						FaqDisplay.ParseWebsiteData(answer, labelAnswer, 5, true);
					}
				}
			}

			// Both null and "" count as no disclaimer.
			if (!String.IsNullOrEmpty(disclaimer))
			{
				disclaimerLabel.IsVisible = true;
				PageDisclaimer.DisclaimerText2(disclaimer, disclaimerLabel);

			}



			ToolbarItem next = new ToolbarItem
			{
				Text = Resx.R.String(() => Common.MobileBank)
			};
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
		}
	}
}
