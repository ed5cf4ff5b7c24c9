/*
 * Code-behind for a page that offers to add an email address. Button clicks are passed to the
 * bound view model. As a challenge handler, the page shows a failure message by setting the view
 * model's error title, message and flag.
 */
using System;
using Enterprise;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalreLia.Authentication.Offers;
using RalreLia.Authentication;

namespace RalreLia.Authentication.Offers
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddEmailOfferPage : ContentPage, IChallengeHandler
    {
        public AddEmailOfferPage()
        {
            InitializeComponent();
            // Navigation and BusyOverlay are passed in here so the view model can navigate and
            // show progress on its own.
            BindingContext = new AddEmailOfferPageViewModel()
            {
                Navigation = this.Navigation,
                BusyOverlay = this.BusyOverlay
            };
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        /// <summary>
        /// These handlers cast BindingContext to the view model, so they rely on the constructor's
        /// assignment still being in place.
        /// </summary>
        public void SaveEmailButtonClick(object sender, EventArgs e)
        {
            (BindingContext as AddEmailOfferPageViewModel).EmailSaved();
        }

        public void SkipEmailButtonClick(object sender, EventArgs e)
        {
            (BindingContext as AddEmailOfferPageViewModel).Skip();
        }

        /// <summary>
        /// Sets the localized title and the message first, then raises HasError last, so whatever
        /// reacts to the flag already sees both texts.
        /// </summary>
        public void AddEmailFailure(string errorMessage)
        {
            (BindingContext as AddEmailOfferPageViewModel).ErrorTitle = App.Text("ttl_error");
            (BindingContext as AddEmailOfferPageViewModel).ErrorMessage = errorMessage;
            (BindingContext as AddEmailOfferPageViewModel).HasError = true;
        }
    }
}
