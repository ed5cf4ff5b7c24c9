/*
 * Shows a FAQ answer with a clickable prelude label, a trailing paragraph and a list bound from a
 * string array. A toolbar button leaves the page, popping one level or back to the root depending
 * on bSinglePageExit.
 */
using RalreLia.CustomRenderers.Labels;
using RalreLia.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.Pages.Faq
{
	public partial class FaqDisplayNumberedListPagePage : ContentPage
	{
		public FaqDisplayNumberedListPagePage(string header, string question, string answer, string answer_trailer, string[] numberedList, bool bSinglePageExit = false
			, string answerURLText = "", string answerURL = "")
		{
			InitializeComponent();

			labelHeader.InitialString = header;
			labelQuestion.String = question;
			labelAnswer.String = answer;
			// The prelude label carries answerURLText, which defaults to empty. Its tap goes to
			// labelAnswerPrelude_Click with the click argument.
			labelAnswerPrelude.String = answerURLText;

			labelAnswerPrelude.RegisterClickCommand(async (argx) => await labelAnswerPrelude_Click(argx));
			labelAnswerPrelude.String = answerURLText;
			labelAnswerTrailer.String = answer_trailer;
			// The array is bound directly; null leaves the list empty.
			bulletList.ItemsSource = numberedList;

			ToolbarItem next = new ToolbarItem();
			next.Text = Resx.R.String(() => Common.MobileBank);
			next.Clicked += async (sender, e) =>
			{
				// False pops to the navigation root, true pops only this page.
				if (bSinglePageExit == false)
					await Navigation.PopToRootAsync(true);
				else
					await Navigation.PopAsync(true);
			};
			ToolbarItems.Add(next);
		}
	}
}
