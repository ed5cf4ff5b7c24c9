/*
 * Sorts a user's phones into two supplied StackLayouts, text-enabled and not, and lets each
 * phone's switch move it between them. On navigation it reads the "Phones" collection and the
 * "PhoneTypes" list, fills each layout through PageController.SetUpPhoneCategory or with a
 * placeholder label, then attaches a Toggled handler to every SelectedPhoneItem. Each toggled
 * phone goes into _phones with its IsTextEnabled flag updated. The Done command sends _phones
 * through ContactInfoClient.UpdatePhoneNumbers, then opens the exit page or shows an error popup.
 * Init must supply the layouts before navigation reaches this page.
 */
using Core.Contacts.vNext;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Prism.Navigation;
using RalreLia.Authentication.ContactInformation.CustomView;
using RalreLia.ViewModels;
using Xamarin.Essentials;

namespace RalreLia.Authentication.ContactInformation.ViewModels
{
    public class ContactInfoSMSLandingPageViewModel : ViewModelBase
    {
        private AsyncCommand _DoneCommand;
        private string _SMSText;
        private FormattedString _SMSTextHeader;

        public AsyncCommand DoneCommand
        {
            get { return _DoneCommand; }
            set { _DoneCommand = value; OnPropertyChanged(); }
        }
        public string SMSText
        {
            get { return _SMSText; }
            set { _SMSText = value; OnPropertyChanged(); }
        }
        public FormattedString SMSTextHeader
        {
            get { return _SMSTextHeader; }
            set { _SMSTextHeader = value; OnPropertyChanged(); }
        }
        public StackLayout EnabledSMSPhones { get; set; }
        public StackLayout EligibleSMSPhones { get; set; }

        private ContactInfoClient client;
        /// <summary>
        /// Recreated in SMSLoader on each navigation and filled only by switch toggles, so Done
        /// sends just the phones touched on this visit, or an empty collection if none were.
        /// </summary>
        private IPhoneNumberCollection _phones;

        public ContactInfoSMSLandingPageViewModel(INavigationService navigationService) : base(navigationService)
        {
            // A null response counts as failure: the popup and loader are cleared, an error
            // message is shown and the user stays on the page. Otherwise the exit page opens with
            // no parameters.
            DoneCommand = new AsyncCommand(async () =>
            {
                client = new ContactInfoClient();
                PageController.TurnOnLoader();
                var response = await client.UpdatePhoneNumbers(_phones);
                if(response == null)
                {
                    PageController.HidePopUp();
                    PageController.TurnOffLoader();
                    PageController.ShowPopUpWithSpecificMessageAsyc("Something went wrong trying to update your contact information. Please try again later");
                    return;
                }
                PageController.TurnOffLoader();
                await PageController.NavigationService.NavigateAsync("ContactInfoExitPage", null, animated: true);
            });
        }

        /// <summary>
        /// The page passes in its own layouts. DisplayUserPhones and SMSLoader use these properties
        /// directly, so this call has to happen before OnNavigatedTo.
        /// </summary>
        public void Init(StackLayout _EnabledSMSPhones, StackLayout _EligibleSMSPhones)
        {
            EnabledSMSPhones = _EnabledSMSPhones;
            EligibleSMSPhones = _EligibleSMSPhones;
        }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // Neither value is checked before use, so the navigating page has to pass both keys.
            var phones = parameters.GetValue<IPhoneNumberCollection>("Phones");
            var phoneTypes = parameters.GetValue<List<string>>("PhoneTypes");

            // The layouts must be filled first, because SMSLoader attaches handlers only to the
            // children already present in them.
            DisplayUserPhones();

            await SMSLoader();

            void DisplayUserPhones()
            {
                // With no phone types, both layouts stay as they were, and SMSLoader finds nothing
                // to hook.
                if (phoneTypes.Count == 0)
                    return;

                var smsEnabled = phones.Where(p => p.IsTextEnabled).ToList();
                // Phone types are matched against the UserPhoneId of enabled phones. For example,
                // types {"A","B"} with only "A" enabled give ["B"]. This list only chooses between
                // the eligible layout and its placeholder; the layout itself is built from every
                // phone that is not enabled.
                var eligibleSMSPhone = phoneTypes.Where(p => !smsEnabled.Any(e => e.UserPhoneId == p)).ToList();


                if (smsEnabled.Count != 0)
                {
                    PageController.SetUpPhoneCategory(EnabledSMSPhones, phones.Where(p => p.IsTextEnabled).ToList(), phoneTypes, true);
                    EnabledSMSPhones.IsVisible = true;
                }
                else
                {
                    //show no sms
                    NoEnabledSMSPhone();
                }

                if (eligibleSMSPhone.Count != 0)
                {

                    PageController.SetUpPhoneCategory(EligibleSMSPhones, phones.Where(p => !p.IsTextEnabled).ToList(), phoneTypes, true);
                    EligibleSMSPhones.IsVisible = true;
                }
                else
                {
                    //show eligible
                    NoEligibleSMSPhones();
                }

            }
        }

        /// <summary>
        /// The placeholder is a CustomLabel, which lets the toggle handler find it later and remove
        /// it once a phone moves into this layout.
        /// </summary>
        private void NoEnabledSMSPhone()
        {
            var noEnabledSMSLabel = new CustomLabel()
            {
                Text = "You don't have any SMS enabled phone",
                Margin = new Thickness(15, 0, 0, 15)
            };

            EnabledSMSPhones.Children.Add(noEnabledSMSLabel);
            EnabledSMSPhones.IsVisible = true;
        }

        private void NoEligibleSMSPhones()
        {
            var noEligibleSMSLabel = new CustomLabel()
            {
                Text = "There are no eligible phones to enable for SMS",
                Margin = new Thickness(15, 0, 0, 15)
            };
            EligibleSMSPhones.Children.Add(noEligibleSMSLabel);
            EligibleSMSPhones.IsVisible = true;
        }

        private async Task SMSLoader()
        {
            PageController.TurnOnLoader();

            _phones = new PhoneNumberCollection();

            Device.InvokeOnMainThreadAsync(async () =>
            {
                // Only items present at this point get a handler. Because the handler is attached
                // to the item's switch, it keeps working after the item moves between layouts.
                var allItems = EnabledSMSPhones.Children.Concat(EligibleSMSPhones.Children);

                foreach (var item in allItems)
                {
                    if (item is SelectedPhoneItem)
                    {
                        ((SelectedPhoneItem)item).SwitchData.Toggled += async (object switchSender, ToggledEventArgs switchEvent) =>
                        {
                            // The captured item carries its PhoneNumber in CustomData, and the
                            // handler changes that same object's flag.
                            var phone = (PhoneNumber)((SelectedPhoneItem)item).CustomData;

                            _phones.Add(phone);

                            // Switched on: the item moves from the eligible layout to the enabled
                            // layout. The eligible layout then gets a placeholder if it is now
                            // empty, or loses any leftover placeholder. The enabled placeholder is
                            // removed because that layout now holds a phone.
                            if (((SelectedPhoneItem)item).SwitchData.IsToggled)
                            {

                                phone.IsTextEnabled = true;
                                EnabledSMSPhones.Children.Add(item);
                                //using Device.InvokeOnMainThreadAsync, navigation will not work properly
                                await Task.Delay(1000);
                                EligibleSMSPhones.Children.Remove(item);

                                if (EligibleSMSPhones.Children.Count == 0)
                                    NoEligibleSMSPhones();
                                else
                                    EligibleSMSPhones.Children.Remove(EligibleSMSPhones.Children.Where(x => x is CustomLabel).FirstOrDefault());

                                EnabledSMSPhones.Children.Remove(EnabledSMSPhones.Children.Where(x => x is CustomLabel).FirstOrDefault());
                                return;
                            }
                            // Switched off: the item moves back to the eligible layout, and the
                            // enabled layout gets its placeholder again when it is left empty.
                            phone.IsTextEnabled = false;
                            EligibleSMSPhones.Children.Add(item);
                            //using Device.InvokeOnMainThreadAsync, navigation will not work properly
                            await Task.Delay(1000);
                            EnabledSMSPhones.Children.Remove(item);

                            if (EnabledSMSPhones.Children.Count == 0)
                                NoEnabledSMSPhone();

                        };
                    }
                }
            });

            PageController.TurnOffLoader();
        }
    }
}
