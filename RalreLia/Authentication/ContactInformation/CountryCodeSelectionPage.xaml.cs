/*
 * Shows a grouped list of country dialing codes, reports the one the user taps to subscribers, and
 * then returns to the previous page. The list is built only when the page first appears, from the
 * collection passed to the constructor and wrapped in CountryDialingCodeSelectionViewModel. A tap
 * raises CountryCodeSelected with the tapped item cast to DialingCountry, and then pops the page.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Core.Contacts.vNext;
using RalreLia.Authentication.Offers;
using RalreLia.Authentication;

namespace RalreLia.Authentication.ContactInformation
{
    public class CountryCodeSelectionPage : ContentPage
    {
        private ICountryDialingCodeCollection countryCodes;
        private string currentCountry;

        public event CountryCodeSelectedEventHandler CountryCodeSelected;
        protected virtual void OnCountryCodeSelected(CountryCodeSelectedEventArg e)
        {
            CountryCodeSelected?.Invoke(this, e);
        }

        public CountryCodeSelectionPage(ICountryDialingCodeCollection _CountryDialingCodes, string _country)
        {
            countryCodes = _CountryDialingCodes;
            currentCountry = _country;
        }

        protected override void OnAppearing()
        {
            // Content is null only before the first build, so the list is created once and is kept
            // when the page appears again.
            if (Content == null) BuildPage();
        }

        void BuildPage()
        {
            Title = "Country Code";
            var model = new CountryDialingCodeSelectionViewModel(countryCodes);
            var list = new ListView { IsGroupingEnabled = true, ItemsSource = model.CountryDialingCodeList, ItemTemplate = new DataTemplate(() => { var cell = new TextCell(); cell.SetBinding(TextCell.TextProperty, "LongName"); return cell; }) };
            // The event is raised before the pop, so subscribers get the choice while this page is
            // still on the navigation stack.
            list.ItemTapped += async (s, e) => { OnCountryCodeSelected(new CountryCodeSelectedEventArg((DialingCountry)e.Item)); await Navigation.PopAsync(); };
            Content = list;
        }

        void ListView_ItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
        }

        void ListView_ItemDisappearing(object sender, ItemVisibilityEventArgs e)
        {
        }
    }
}
