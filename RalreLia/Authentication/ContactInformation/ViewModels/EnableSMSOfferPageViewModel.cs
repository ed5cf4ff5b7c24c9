/*
 * Offers to turn on text alerts for one phone number received through navigation. OnNavigatedTo
 * stores the SMSResponse parameter and builds a question naming that phone. Enabling calls
 * SetupEnableSMS for the offered phone and then SetDefaultPhone. It then splits the phones into
 * text-enabled and eligible lists and opens the SMS landing page with them and a phone order.
 * Skipping flags the primary phone as text enabled and goes to the exit page.
 */
using Prism.Navigation;
using System;
using Xamarin.Forms;
using Xamarin.CommunityToolkit.ObjectModel;
using Core.Contacts.vNext;
using System.Linq;
using RalreLia.Authentication.ContactInformation.Models;
using RalreLia.ViewModels;

namespace RalreLia.Authentication.ContactInformation.ViewModels
{
    public partial class EnableSMSOfferPageViewModel : ViewModelBase
    {
        public AsyncCommand EnableSMSCommand { get; }
        public AsyncCommand SkipSMSCommand { get; }

        private readonly AsyncCommand SetSMSEnableCommand;
        private readonly AsyncCommand UpdatePhoneNumberOrderCommand;
        private FormattedString _SMSTextHeader;
        /// <summary>
        /// Both commands read this without a null check, so they rely on OnNavigatedTo having set
        /// it first.
        /// </summary>
        private SMSResponse _SMSResponse;
        public FormattedString SMSTextHeader
        {
            get { return _SMSTextHeader; }
            set { _SMSTextHeader = value; OnPropertyChanged(); }
        }
        public EnableSMSOfferPageViewModel(INavigationService navigationService) : base(navigationService)
        {
            EnableSMSCommand = new AsyncCommand(async () =>
            {
                var response = _SMSResponse.EnableSMSOfferPhoneNumber;
                var phones = _SMSResponse.Phones;
                PageController.TurnOnLoader();

                var updatSMSResponse = await SetupEnableSMS(phones, response);
                // On a false result the popup and loader are cleared before the error message
                // shows, and the command returns without navigating.
                if (!updatSMSResponse)
                {
                    PageController.HidePopUp();
                    PageController.TurnOffLoader();
                    PageController.ShowPopUpWithSpecificMessageAsyc("Something went wrong enabling sms alerts for your phone. Please try again later");
                    return;
                }
                //set default phone number
                await SetDefaultPhone();

                response.IsTextEnabled = true;
                //Mutate a clone and not the actual object
                IPhoneNumberCollection eligblePhone = new PhoneNumberCollection();
                foreach (var eligible in phones.Where(p => !p.IsTextEnabled))
                    eligblePhone.Add(eligible);
                IPhoneNumberCollection smsEnabled = new PhoneNumberCollection();
                foreach (var enabled in phones.Where(p => p.IsTextEnabled))
                    smsEnabled.Add(enabled);
                smsEnabled.Add(response);
                //remove default from eligible list
                var id = smsEnabled.LastOrDefault().UserPhoneId;
                eligblePhone.RemoveAll(p => p.UserPhoneId == id);

                //set phone order
                var pOrder = SetPhoneOrder(eligblePhone);

                IPhoneNumberCollection landingPhones = new PhoneNumberCollection();
                // The landing list puts text-enabled phones first, with the offered phone last
                // among them, and then the remaining eligible phones.
                foreach (var phone in smsEnabled.Concat(eligblePhone))
                    landingPhones.Add(phone);

                await PageController.NavigationService.NavigateAsync("ContactInfoSMSLandingPage", new NavigationParameters
                {
                    {"Phones", landingPhones},
                    {"PhoneTypes", pOrder }
                });

                PageController.TurnOffLoader();
            });

            SkipSMSCommand = new AsyncCommand(async () =>
            {
                var phones = _SMSResponse.Phones;
                var primPhone = phones.FirstOrDefault(p => p.IsPrimary);

                // The flag is set before SetupEnableSMS so that the call receives the primary
                // phone already marked as text enabled.
                primPhone.IsTextEnabled = true;

                var updatSMSResponse = await SetupEnableSMS(phones, primPhone);
                if (!updatSMSResponse)
                {
                    PageController.HidePopUp();
                    PageController.TurnOffLoader();
                    PageController.ShowPopUpWithSpecificMessageAsyc("Something went wrong enabling sms alerts for your phone. Please try again later");
                    return;
                }

                await SetDefaultPhone();

                await PageController.NavigationService.NavigateAsync("ContactInfoExitPage");
            });
        }




        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            _SMSResponse = parameters.GetValue<SMSResponse>("SMSResponse");

            // SetupPageContents queues its work on the main thread without awaiting it, so the
            // loader can turn off before the header is built.
            PageController.TurnOnLoader();

            SetupPageContents();

            PageController.AssignAccessiblityLabels();

            PageController.TurnOffLoader();
        }

        private void SetupPageContents()
        {
            Device.InvokeOnMainThreadAsync(async () =>
            {
                var response = _SMSResponse.EnableSMSOfferPhoneNumber;
                // Assigning a new FormattedString raises the property change once. The spans are
                // then added to that same object, giving e.g. "Would you like to enable SMS alerts
                // for <type in bold> <formatted number>?".
                SMSTextHeader = new FormattedString();
                SMSTextHeader.Spans.Add(new Span { Text = "Would you like to enable SMS alerts for " });
                SMSTextHeader.Spans.Add(new Span { Text = $"{response.USUALPHONETYPE}", FontAttributes = FontAttributes.Bold });
                SMSTextHeader.Spans.Add(new Span { Text = $" {response.LocalizedPhoneNumber.USPhoneNumberFormat}?" });
            });
        }
    }
}
