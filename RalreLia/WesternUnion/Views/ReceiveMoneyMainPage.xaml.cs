/*
 * Collects the sender details and transfer number that a receiver needs to look up a pending
 * transfer, then opens the review page when the result has pickup locations. The constructor
 * captions and validates each field and wires the Continue button. GetStates fills the country
 * picker and links the state picker to it. GetValidation and OnApiGeneralError handle the lookup
 * response. Handlers cast BindingContext to WUPickupLocationRequest, so it must be one. The
 * spinner is stopped and mainGrid is shown again after a successful region load or a failed
 * response.
 */
using System;
using Bank.Online.WesternUnion;
using Xamarin.Essentials;
using System.Threading.Tasks;
using Xamarin.Forms;
using Newtonsoft.Json;
using RalreLia.Services;
using RalreLia.Managers;
using RalreLia.Interfaces;
using System.Runtime.CompilerServices;

namespace RalreLia.WesternUnion.Views
{
    public partial class ReceiveMoneyMainPage : ContentPage, IApiGeneralError<ReceiveMoneyTransferResponse>
    {
        public ReceiveMoneyMainPage()
        {
            InitializeComponent();

            lblFindPickupDetails.Text = StringResources.FindPickupDetails;
            lblFindPickupDetails.Font = FontManager.GetFont(Customization.BoldName);
            lblSubTitle.Text = StringResources.SubFindPickupDetails;
            lblSubTitle.Font = FontManager.GetFont(Customization.RegularName);
            lblFirstName.Text = StringResources.SendersFirstName;
            lblFirstName.Font = FontManager.GetFont(Customization.RegularName);
            lblLastName.Text = StringResources.SendersLastName;
            lblLastName.Font = FontManager.GetFont(Customization.RegularName);
            lblDayOfBirth.Text = StringResources.SendersDayBirth;
            lblDayOfBirth.Font = FontManager.GetFont(Customization.RegularName);
            lblCountry.Text = StringResources.Country;
            lblCountry.Font = FontManager.GetFont(Customization.RegularName);
            lblState.Text = StringResources.State;
            lblState.Font = FontManager.GetFont(Customization.RegularName);
            lblCity.Text = StringResources.City;
            lblCity.Font = FontManager.GetFont(Customization.RegularName);
            lblMTCN.Text = StringResources.MTCN;
            lblMTCN.Font = FontManager.GetFont(Customization.RegularName);
            lblSearch.Text = StringResources.Search;
            lblSearch.Font = FontManager.GetFont(Customization.RegularName);
            lblPage1Of2.Text = StringResources.Page1Of2;
            lblPage1Of2.Font = FontManager.GetFont(Customization.RegularName);

            // Each text container validates with a FormattingManager rule. Its HandleChanged
            // handler shows the paired message only while IsValid is false, so the message follows
            // every edit.
            contSenderFirstName.ValidationInParent(true, Managers.FormattingManager.ValidationTypeEnum.SenderFirstName);
            valFindPickupFirstName.Text = StringResources.ValidationFirstName;
            contSenderFirstName.HandleChanged += (sender, e) =>
            {
                valFindPickupFirstName.IsVisible = !contSenderFirstName.IsValid;
            };

            contSenderLastName.ValidationInParent(true, Managers.FormattingManager.ValidationTypeEnum.SenderLastName);
            valFindPickupLastName.Text = StringResources.ValidationLastName;
            contSenderLastName.HandleChanged += (sender, e) =>
            {
                valFindPickupLastName.IsVisible = !contSenderLastName.IsValid;
            };

            // The date-of-birth field starts at 1 January 1970.
            entryDOB.Date = new DateTime(1970, 1, 1);

            // Country and state are validated through their pickers, keyed by the names given.
            // Their messages start hidden and only receive text here, with no change handler
            // attached.
            contCountry.ValidationInPicker("Country", true, pickerCountry);
            valFindPickupCountry.IsVisible = false;
            valFindPickupCountry.Text = StringResources.ValidationPickupLocationCountry;

            contState.ValidationInPicker("State", true, PickerState);
            valFindPickupState.IsVisible = false;
            valFindPickupState.Text = StringResources.ValidationPickupLocationState;

            contCity.ValidationInParent(true, Managers.FormattingManager.ValidationTypeEnum.SenderCity);
            valFindPickupCity.Text = StringResources.ValidationPickupLocationCity;
            contCity.HandleChanged += (sender, e) =>
            {
                valFindPickupCity.IsVisible = !contCity.IsValid;
            };

            contMTCN.ValidationInParent(true, Managers.FormattingManager.ValidationTypeEnum.MTCN);
            valFindPickupMTCN.Text = StringResources.ValidationMTCN;
            contMTCN.HandleChanged += (sender, e) =>
            {
                valFindPickupMTCN.IsVisible = !contMTCN.IsValid;
            };

            btnContinue.Clicked += ContinueButton_BlockingClicked;
            
            BuildPage();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            _ = SendAnalyticsEvent(BusinessConstants.ANALYTICS_RECEIVE_MONEY_START);
        }

        /// <summary>
        /// The method needs both message.Response.Success and a non-null Regions list. If either
        /// fails, it does nothing, so the spinner keeps running and mainGrid stays as it was.
        /// </summary>
        internal void GetStates(Api<DestinationRegionResponse> message, DestinationRegionResponse response)
        {
            if (message.Response.Success && response.Regions != null)
            {
                DependencyService.Resolve<ILoadingSpinner>()?.StopLoading();
                mainGrid.IsVisible = true;

                var regions = response.Regions;

                pickerCountry.ItemsSource = regions;

                // Each picker row shows the Region's CountryName through this binding path.
                pickerCountry.ItemDisplayBinding = new Binding("CountryName");

                // Selecting a country writes its CountryCode into the bound request and replaces
                // the state list with that region's SessionalStates.
                pickerCountry.SelectedIndexChanged += (sender, e) =>
                {
                    var index = pickerCountry.SelectedIndex;
                    // SelectedIndex is -1 when nothing is selected, and that case is skipped.
                    if (index != -1)
                    {
                        ((WUPickupLocationRequest)BindingContext).SenderCountryCode = ((Region)pickerCountry.ItemsSource[index]).CountryCode;
                        PickerState.ItemsSource = ((Region)pickerCountry.ItemsSource[index]).SessionalStates;
                        PickerState.ItemDisplayBinding = new Binding("Name");
                        // Clearing the state selection keeps a state from the previous country
                        // from staying selected after the list changes.
                        PickerState.SelectedIndex = -1;
                    }
                };
            }
        }

        void BuildPage()
        {
            BindingCatalog.SetupBinding(this);
        }

        private void ContinueButton_BlockingClicked(object sender, EventArgs e)
        {

            // The lookup runs on a thread-pool task, so the click handler returns at once. The
            // cast throws InvalidCastException if BindingContext is not a WUPickupLocationRequest.
            Task.Run(async () => { await WUDataManager.Instance.GetPickupLocations((WUPickupLocationRequest)BindingContext); }).GetAwaiter();
        }

        internal void GetValidation(Api<ReceiveMoneyTransferResponse> message, ReceiveMoneyTransferResponse response)
        {
            // The method continues only when the call succeeded and ResponseCode equals "0001";
            // any other code is ignored here.
            if (message.Response.Success && response.ResponseCode == "0001")
            {
                BindingCatalog.SetupBinding(response);
                // The MTCN typed into the form is copied to CompleteReceiveTransactionRequest,
                // which is state held by the WUDataManager singleton.
                WUDataManager.Instance.CompleteReceiveTransactionRequest.MTCN = ((WUPickupLocationRequest)BindingContext).MTCN;
                // Opening the review page needs at least one entry in Locations or WashLocations.
                // For example, counts 0 and 2 open it, while 0 and 0 stay on this page with no
                // message. Both lists must be non-null, or Count throws.
                if (response.Locations.Count > 0 || response.WashLocations.Count > 0)
                {
                    // The review page receives a pending transaction built from the response and
                    // the current PartnerSessionId.
                    RaiseChildView(new ReceiveMoneyReviewPage(new WUPendingReceiveTransaction(response, WUDataManager.Instance.GetSessionRequest.PartnerSessionId)));
                }
            }
        }

        public void OnApiGeneralError(Api<ReceiveMoneyTransferResponse> message, ReceiveMoneyTransferResponse response)
        {
            // This acts only when response.Success is false. response.Message must be non-null,
            // because its Title and Message are shown in a SytadorCustomMessage popup after the
            // spinner stops and mainGrid reappears.
            if (!response.Success)
            {
                DependencyService.Resolve<ILoadingSpinner>()?.StopLoading();
                mainGrid.IsVisible = true;
                new SytadorPopup.SytadorCustomMessage(response.Message.Title, response.Message.Message, false).Show();
            }
        }
    }
}
