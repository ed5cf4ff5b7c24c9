/*
 * Shows a FAQ question with an inline answer, handing the answer text to
 * FaqDisplay.ParsePaymentsData to fill labelAnswer. Both private helpers forward to other
 * FaqDisplay parsers with a given layout as the target.
 */
using RalreLia.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.Pages.Faq
{
	public partial class FaqDisplayInlinePage : ContentPage
	{
		public FaqDisplayInlinePage(string header, string question, string answer, bool bSinglePageExit = false)
		{
			InitializeComponent();

			labelHeader.InitialString = header;
			labelQuestion.String = question;

			// A null answer returns before the answer is set and before the toolbar button is
			// added, so such a page shows only header and question.
			if (null == answer)
			{
				return;
			}

			labelAnswer.Text = answer;

			FaqDisplay.ParsePaymentsData(answer, labelAnswer);

			ToolbarItem next = new ToolbarItem();
			next.Text = Resx.R.String(() => Common.MobileBank);
			next.Clicked += async (sender, e) =>
			{
				// False pops back to the navigation root, true pops just this page.
				if (bSinglePageExit == false)
					await Navigation.PopToRootAsync(true);
				else
					await Navigation.PopAsync(true);
			};
			ToolbarItems.Add(next);
		}

		private void AddChildren(StackLayout stackLayout, string input)
		{
			FaqDisplay.ParseData(input, stackLayout);
		}

		private void AddBulletAndLabelChildren(StackLayout stackLayout, string input)
		{
			FaqDisplay.ParseDataWithBulletAndLabel(input, stackLayout);
		}
	}
}
