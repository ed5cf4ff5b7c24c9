/*
 * Shows one FAQ answer as a header, a question, an answer, a trailing paragraph and a bullet list.
 * Two constructors differ only in the bullet source, either FaqBulletListItem objects or plain
 * strings. Both add a toolbar button that leaves the page. When the page appears, accessibility
 * text is attached to the answer's child labels.
 */
using System.Collections.Generic;
using RalreLia.CustomRenderers.Labels;
using RalreLia.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.Pages.Faq
{
	public partial class FaqDisplayBulletListPage : ContentPage
	{
		public FaqDisplayBulletListPage(string _header, string _question, string _answer, string _answer_trailer, List<FaqBulletListItem> _faqBulletListItems, bool _bSinglePageExit = false)

		{
			InitializeComponent();

			labelHeader.InitialString = _header;
			labelQuestion.String = _question;
			labelAnswer.String = _answer;
			labelAnswerTrailer.String = _answer_trailer;
			// The list is bound as given; a null list leaves the bullet area empty.
			bulletList.ItemsSource = _faqBulletListItems;

			ToolbarItem next = new ToolbarItem();
			next.Text = Resx.R.String(() => Common.MobileBank);
			next.Clicked += async (sender, arg) =>
			{
				// By default the button pops to the navigation root; with _bSinglePageExit true it
				// pops only this page, returning to whatever pushed it.
				if (_bSinglePageExit == false)
					await Navigation.PopToRootAsync(true);
				else
					await Navigation.PopAsync(true);
			};
			ToolbarItems.Add(next);
		}

		public FaqDisplayBulletListPage(string _header, string _question, string _answer, string _answer_trailer, string[] _bulletList, bool _bSinglePageExit = false)

		{
			InitializeComponent();

			labelHeader.InitialString = _header;
			labelQuestion.String = _question;
			labelAnswer.String = _answer;
			labelAnswerTrailer.String = _answer_trailer;
			bulletList.ItemsSource = _bulletList;

			ToolbarItem next = new ToolbarItem();
			next.Text = Resx.R.String(() => Common.MobileBank);
			next.Clicked += async (sender, arg) =>
			{
				if (_bSinglePageExit == false)
					await Navigation.PopToRootAsync(true);
				else
					await Navigation.PopAsync(true);
			};
			ToolbarItems.Add(next);
		}

		/// <summary>
		/// Assumes labelAnswer already holds at least one child and that the first is a
		/// RichOmniLabel. A missing child or another type makes the index or cast throw here.
		/// </summary>
		protected override void OnAppearing()
		{
			base.OnAppearing();
			// The accessibility text is "aria_" followed by the label's own text, for example
			// "aria_" + "Deposits" gives "aria_Deposits".
			OmniLabel.EnableAccessibilityA11y(this, ((RichOmniLabel)labelAnswer.Children[0]), "aria_" + ((RichOmniLabel)labelAnswer.Children[0]).String);
			if (labelAnswer.Children.Count > 1)
			{
				// A second child, if present, is treated as an OmniLabel and announced with the
				// in-app-browser confirmation prefix before its text.
				OmniLabel.EnableAccessibilityA11y(this, ((OmniLabel)labelAnswer.Children[1]), StaticData.IN_APP_BROWSER_ALERT_CONFIRM + ((OmniLabel)labelAnswer.Children[1]).String);
			}
		}
	}
}
