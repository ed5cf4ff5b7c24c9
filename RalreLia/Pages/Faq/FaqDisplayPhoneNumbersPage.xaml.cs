/*
 * Shows a list of FAQ phone numbers under a header, a question and an answer. The header text goes
 * into areaCodeSelection and the question into labelHeader. The faqPhoneNumbers argument defaults
 * to null, which leaves the list empty. The toolbar button always pops to the navigation root.
 */
using System.Collections.Generic;
using RalreLia.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.Pages.Faq
{
	public partial class FaqDisplayPhoneNumbersPage : ContentPage
	{
		public FaqDisplayPhoneNumbersPage(string header, string question, string answer, List<FaqPhoneNumber> faqPhoneNumbers = null)

		{
			InitializeComponent();

			areaCodeSelection.InitialString = header;

			labelHeader.String = question;
			labelAnswer.String = answer;
			phoneNumberList.ItemsSource = faqPhoneNumbers;

			ToolbarItem next = new ToolbarItem();
			next.Text = Resx.R.String(() => Common.MobileBank);
			next.Clicked += async (sender, arg) =>
			{
				await Navigation.PopToRootAsync(true);
			};
			ToolbarItems.Add(next);
		}
	}
}
