/*
 * An edit form for a money-transfer receiver's details, backed by the WUDataManager singleton. The
 * constructor captions and validates each field and links the country picker to the state picker.
 * Choosing a country writes it into WUDataManager.Instance.EditReceiverRequest. InitResults
 * handles the server response. It binds the selected receiver and the edit request, and fills the
 * country list from cached regions or a filtered copy of the response. It then loads states for
 * the current country and raises ReceiversUpdated with the returned receiver list.
 * OnApiGeneralError and StopLoading stop the spinner and reveal stackReceiveMoneyEditInfo.
 */
using System;
using System.Linq;
using Bank.Online.WesternUnion;
using RalreLia.Catalogs;
using RalreLia.Interfaces;
using RalreLia.Managers;
using RalreLia.Services;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace RalreLia.WesternUnion.Views
{
    public partial class SendMoneyEditReceiverInfoPage : ContentPage, IApiGeneralError<SendMoneyTransferResponse>, ILoadingSpinner
    {
        /// <summary>
        /// Raised by InitResults after a successful load, carrying response.ReceiverList to
        /// subscribers.
        /// </summary>
        public event ReceiversUpdatedEventHandler ReceiversUpdated;

        protected virtual void OnReceiversUpdated(ReceiversUpdatedEventArg e)
        {
            // The null-conditional invoke makes this a no-op when nothing is subscribed.
            // Subclasses can override the method to change how the event is raised.
            ReceiversUpdated?.Invoke(this, e);
        }

        public SendMoneyEditReceiverInfoPage(bool _IsNewReceiver = false)
        {
            // InitializeComponent must run before the caption and validation setup, because it
            // creates the named controls those steps use.
            InitializeComponent();
            lblEdit.Text = StringResources.EditReceiver;
            lblEdit.Font = FontManager.GetFont(Customization.BoldName);
            lblPleaseEditInformation.Text = StringResources.ReceiversInformation;
            lblPleaseEditInformation.Font = FontManager.GetFont(Customization.RegularName);
            lblFirstName.Text = StringResources.FirstName;
            lblFirstName.Font = FontManager.GetFont(Customization.RegularName);
            lblLastName.Text = StringResources.LastName;
            lblLastName.Font = FontManager.GetFont(Customization.RegularName);
            lblAddressStreet.Text = StringResources.AddessStreet;
            lblAddressStreet.Font = FontManager.GetFont(Customization.RegularName);
            lblAddressCity.Text = StringResources.AddressCity;
            lblAddressCity.Font = FontManager.GetFont(Customization.RegularName);
            lblAddressState.Text = StringResources.AddressState;
            lblAddressState.Font = FontManager.GetFont(Customization.RegularName);
            lblAddressCountry.Text = StringResources.AddressCountry;
            lblAddressCountry.Font = FontManager.GetFont(Customization.RegularName);
            lblAddressZip.Text = StringResources.AddressZip;
            lblAddressZip.Font = FontManager.GetFont(Customization.RegularName);
            lblEmail.Text = StringResources.Email;
            lblEmail.Font = FontManager.GetFont(Customization.RegularName);
            lblPhoneType.Text = StringResources.PhoneType;
            lblPhoneType.Font = FontManager.GetFont(Customization.RegularName);
            lblNext.Text = StringResources.Next;
            lblNext.Font = FontManager.GetFont(Customization.RegularName);
            lblPage.Text = StringResources.Page3Of;
            lblPage.Font = FontManager.GetFont(Customization.RegularName);
            // Init has an empty body, so this call has no effect on the setup that follows.
            Init();

            // First and last name share the ReceiverName rule. Each HandleChanged handler shows
            // its message only while the container reports IsValid false.
            contFirstName.ValidationInParent(true, Managers.FormattingManager.ValidationTypeEnum.ReceiverName);
            valFirstName.Text = StringResources.ValidationFirstName;
            contFirstName.HandleChanged += (sender, e) =>
            {
                valFirstName.IsVisible = !contFirstName.IsValid;
            };

            contLastName.ValidationInParent(true, Managers.FormattingManager.ValidationTypeEnum.ReceiverName);
            valLastName.Text = StringResources.ValidationLastName;
            contLastName.HandleChanged += (sender, e) =>
            {
                valLastName.IsVisible = !contLastName.IsValid;
            };

            contAddressStreet.ValidationInParent(true, Managers.FormattingManager.ValidationTypeEnum.ReceiverAddress);
            valAddressStreet.Text = StringResources.ValidationAddressStreet;
            contAddressStreet.HandleChanged += (sender, e) =>
            {
                valAddressStreet.IsVisible = !contAddressStreet.IsValid;
            };

            contAddressCity.ValidationInParent(true, Managers.FormattingManager.ValidationTypeEnum.CityName);
            valAddressCity.Text = StringResources.ValidationAddressCity;
            contAddressCity.HandleChanged += (sender, e) =>
            {
                valAddressCity.IsVisible = !contAddressCity.IsValid;
            };

            // State and country are validated by name against hidden Picker instances created
            // here. Their messages start hidden, and no change handler is attached.
            contAddressState.ValidationInPicker("OriginState", true, new Picker() { IsVisible = false });
            valAddressState.IsVisible = false;
            valAddressState.Text = StringResources.ValidationAddressState;

            contAddressCountry.ValidationInPicker("OriginCountry", true, new Picker() { IsVisible = false });
            valAddressCountry.IsVisible = false;
            valAddressCountry.Text = StringResources.ValidationAddressCountry;

            contAddressZip.ValidationInParent(true, Managers.FormattingManager.ValidationTypeEnum.Zip);
            valAddressZip.Text = StringResources.ValidationAddressZip;
            contAddressZip.HandleChanged += (sender, e) =>
            {
                valAddressZip.IsVisible = !contAddressZip.IsValid;
            };

            contEmail.ValidationInParent(true, Managers.FormattingManager.ValidationTypeEnum.Email);
            valEmail.Text = StringResources.ValidationEmail;
            contEmail.HandleChanged += (sender, e) =>
            {
                valEmail.IsVisible = !contEmail.IsValid;
            };

            // Phone type also starts with its message hidden, but unlike state and country it gets
            // a change handler that can show it.
            contPhoneType.ValidationInParent(true, Managers.FormattingManager.ValidationTypeEnum.PhoneType);
            valPhoneType.IsVisible = false;
            valPhoneType.Text = StringResources.ValidationPhoneType;
            contPhoneType.HandleChanged += (sender, e) =>
            {
                valPhoneType.IsVisible = !contPhoneType.IsValid;
            };

            // The phone number uses the dedicated telephone validator instead of a
            // ValidationTypeEnum rule.
            contPhone.TelephoneValidationInParent(true);
            valPhone.Text = StringResources.ValidationPhone;
            contPhone.HandleChanged += (sender, e) =>
            {
                valPhone.IsVisible = !contPhone.IsValid;
            };
            next.Clicked += Next_BlockingClicked;

            // Picking a country writes its code and name straight into the shared
            // EditReceiverRequest, so the request changes as soon as the selection does. The state
            // list is replaced and its selection cleared so a state from another country cannot
            // stay selected. An index of -1, meaning no selection, is skipped.
            pckrAddressCountry.SelectedIndexChanged += (sender, e) =>
            {
                var index = pckrAddressCountry.SelectedIndex;
                if (index != -1)
                {
                    WUDataManager.Instance.EditReceiverRequest.OriginCountry = ((Region)pckrAddressCountry.ItemsSource[index]).CountryCode;
                    WUDataManager.Instance.EditReceiverRequest.OriginCountryName = ((Region)pckrAddressCountry.ItemsSource[index]).CountryName;
                    pckrAddressState.ItemsSource = ((Region)pckrAddressCountry.ItemsSource[index]).SessionalStates;
                    pckrAddressState.ItemDisplayBinding = new Binding("Name");
                    pckrAddressState.SelectedIndex = -1;
                }
            };
        }

        void Init()
        {
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Sends the receiver-screen analytics event every time the page appears, without
            // waiting on the call.
            _ = SendAnalyticsEvent(BusinessConstants.ANALYTICS_WU_RECEIVER_SCREEN);
        }
        void BuildPage()
        {
        }

        void Next_BlockingClicked(object sender, EventArgs e)
        {
        }

        internal async void InitResults(Api<SendMoneyTransferResponse> message, SendMoneyTransferResponse response)
        {
            // The main path runs only when the call succeeded and ResponseCode is "0001". A
            // successful call with any other code shows the server message instead, and a failed
            // call does nothing here.
            if (message.Response.Success && response.ResponseCode == "0001")
            {
                BindingCatalog.SetupBinding(WUDataManager.Instance.ReceiverCRUD.SelectedReceiver);
                BindingCatalog.SetupBinding(WUDataManager.Instance.EditReceiverRequest);
                // The cached WUDataManager.Instance.Regions list is reused when some region's
                // CountryCode is a substring of the request's OriginCountry; for example,
                // OriginCountry "US" matches code "US". OriginCountry and the cached list must
                // both be non-null, or this line throws.
                RegionResponse res = WUDataManager.Instance.Regions.Exists(matchRegion => WUDataManager.Instance.EditReceiverRequest.OriginCountry.Contains(matchRegion.CountryCode))
                    ? new RegionResponse() { ResponseCode = "0001", Success = true, Message = null, ErrorMessages = null, Regions = WUDataManager.Instance.Regions }
                    : null;
                // With no cached match, the region list is rebuilt from the response.
                if (res == null)
                {
                    res = new RegionResponse() { ResponseCode = "0001", Success = true, Message = null, ErrorMessages = null };
                    // A region is kept if it has a non-null CountryCode and either at least one
                    // state or a name containing CANADA or MEXICO after upper-casing. For example,
                    // Mexico with zero states stays, while another country with zero states is
                    // dropped. CountryName must be non-null, because it is upper-cased before the
                    // code check.
                    res.Regions = response.Regions.Where(c =>
                        (c.SessionalStates.Count > 0 || c.CountryName.ToUpper().Contains("CANADA") ||
                         c.CountryName.ToUpper().Contains("MEXICO")) &&
                        c.CountryCode != null).ToList();
                    // This runs after the null-code filter, so Contains never sees a null
                    // CountryCode. Any code containing "VI" is removed.
                    res.Regions.RemoveAll(c => c.CountryCode.Contains("VI"));
                    WUDataManager.Instance.SetEditReceiverRequestRegionInfo(WUDataManager.Instance.ReceiverCRUD.SelectedReceiver);
                    // The filtered list replaces the cache, so later calls can take the reuse path
                    // above.
                    WUDataManager.Instance.Regions = res.Regions;
                }
                // Both branches set Success to true, so the country picker is always filled,
                // showing CountryName.
                if (res.Success) BindingCatalog.SetupPickerSource(res.Regions, pckrAddressCountry, "CountryName");

                DependencyService.Resolve<ILoadingSpinner>()?.StopLoading();
                stackReceiveMoneyEditInfo.IsVisible = true;
                // The same substring match as the cache test finds the current country. When a
                // match is found, its SessionalStates fill the state picker; otherwise the state
                // picker keeps its previous items.
                var selectedRegion = res.Regions.Find(matchRegion => WUDataManager.Instance.EditReceiverRequest.OriginCountry.Contains(matchRegion.CountryCode));
                if (selectedRegion != null)
                {
                    BindingCatalog.SetupPickerSource(selectedRegion.SessionalStates, pckrAddressState, "Name");
                }
                // Subscribers are notified last, after both pickers are filled and the form is
                // visible.
                OnReceiversUpdated(new ReceiversUpdatedEventArg(response.ReceiverList));
            }
            else if (message.Response.Success)
            {
                // response.Message must be non-null here, because its Title and Message are shown
                // in the popup.
                new SytadorPopup.SytadorCustomMessage(response.Message.Title, response.Message.Message, false).Show();
            }
        }


        public void OnApiGeneralError(Api<SendMoneyTransferResponse> message, SendMoneyTransferResponse response)
        {
            // This acts only when response.Success is false. It stops the spinner, reveals the
            // form and shows the server's title and message, so response.Message must be non-null.
            if (!response.Success)
            {
                DependencyService.Resolve<ILoadingSpinner>()?.StopLoading();
                stackReceiveMoneyEditInfo.IsVisible = true;
                new SytadorPopup.SytadorCustomMessage(response.Message.Title, response.Message.Message, false).Show();
            }
        }

        /// <summary>
        /// Implements ILoadingSpinner by stopping whichever spinner DependencyService resolves and
        /// then revealing the form stack.
        /// </summary>
        public void StopLoading()
        {
            DependencyService.Resolve<ILoadingSpinner>()?.StopLoading();
            stackReceiveMoneyEditInfo.IsVisible = true;
        }
    }
}
