/*
 * Shows a FAQ answer followed by up to four tappable link labels. Phone-number labels and an
 * exit-to-app button stay hidden unless the answer text equals one of the customer-service
 * resources, in which case they are shown. The visibility changes and click handlers are set here
 * in the constructor. Disclaimer formatting is applied to both the answer and the first telephone
 * label.
 */
using RalreLia.CustomRenderers.Images;
using RalreLia.CustomRenderers.Labels;
using RalreLia.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.Pages.Faq
{
	public partial class FaqDisplayLinkPage : ContentPage
	{
		public FaqDisplayLinkPage(string header, string question, string answer, string answerURLText, string answerURL, bool bSinglePageExit = false,
				string answerURLText2 = "", string answerURL2 = "",
				string answerURLText3 = "", string answerURL3 = "",
				string answerURLText4 = "", string answerURL4 = "")
		{
			InitializeComponent();

			labelHeader.InitialString = header;
			labelQuestion.String = question;
			labelAnswer.String = answer;
			labelAnswer.RegisterClickCommand(async (arg) => await OnLabelAnswerClicked());
			labelAnswerURL.String = answerURLText;
			labelAnswerURL.RegisterClickCommand(async (arg) => await OnLabelAnswerURLClicked());

			// The second to fourth links default to empty text, but their click handlers are still
			// registered.
			labelAnswerURL2.String = answerURLText2;
			labelAnswerURL2.RegisterClickCommand(async (arg) => await OnLabelAnswerURLClicked2());

			labelAnswerURL3.String = answerURLText3;
			labelAnswerURL3.RegisterClickCommand(async (arg) => await OnLabelAnswerURLClicked3());

			labelAnswerURL4.String = answerURLText4;
			labelAnswerURL4.RegisterClickCommand(async (arg) => await OnLabelAnswerURLClicked4());

			// Start hidden; only the customer-service checks below reveal them.
			labelAnswerTelephone.IsVisible = false;
			labelAnswerTelephone2.IsVisible = false;
			btnExitToApp.IsVisible = false;
			exitToAppImage.IsVisible = false;

			// Matches either the plain service number resource or the 156 variant with one
			// trailing space appended. An answer differing by that space falls through.
			if (answer.Equals(Resx.R.String(() => FAQ.CMS_CUSTOMER_SERVICE_NUMBER)) || answer.Equals(Resx.R.String(() => FAQ.CMS_CUSTOMER_SERVICE_NUMBER_PHONE_156) + " ")) {
				btnExitToApp.IsVisible = true;
				exitToAppImage.IsVisible = true;
				labelAnswerTelephone.IsVisible = true;
				labelAnswerTelephone2.IsVisible = true;
				// The plain answer label is hidden so the telephone labels stand in for it.
				labelAnswer.IsVisible = false;

				labelAnswerTelephone.RegisterClickCommand(async (arg) => await OnLabelTelephoneClicked());
				labelAnswerTelephone2.RegisterClickCommand(async (arg) => await OnLabelAnswerTelephone2Clicked());

				btnExitToApp.RegisterClickCommand(async () => await OnLabelUrlClicked());
			}

			// This check runs independently of the one above. On a match, only
			// labelAnswerTelephone2 is made visible. The exit button gets a click handler but
			// stays hidden unless the earlier branch also matched.
			if (answer.Equals(Resx.R.String(() => FAQ.CMS_CUSTOMER_SERVICE_ANSWER)))
			{
				labelAnswer.IsVisible = false;
				labelAnswerTelephone2.IsVisible = true;

				labelAnswerTelephone2.RegisterClickCommand(async (arg) => await OnLabelAnswerTelephone2Clicked());
				btnExitToApp.RegisterClickCommand(async () => await OnLabelTelephone2Clicked());
			}

			// Runs after the visibility changes, on both labels, whether or not they are visible.
			PageDisclaimer.DisclaimerText(answer, labelAnswer);
			PageDisclaimer.DisclaimerText(answer, labelAnswerTelephone);

			// With bSinglePageExit true no toolbar button is added at all, unlike the other FAQ
			// pages, which then pop a single page.
			if (bSinglePageExit == false)
			{
				ToolbarItem next = new ToolbarItem();
				next.Text = Resx.R.String(() => Common.MobileBank);
				next.Clicked += async (arg, e) =>
				{
					await Navigation.PopToRootAsync(true);
				};
				ToolbarItems.Add(next);
			}
		}
	}
}
