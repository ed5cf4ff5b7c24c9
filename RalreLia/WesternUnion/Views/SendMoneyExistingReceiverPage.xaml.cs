/*
 * Drives the send-money step for an existing receiver. The user picks a receiver and a purpose of
 * transfer, enters an amount in one of two amount entries, and chooses a delivery method.
 * Subscriptions on WUDataManager link those entries to the shared SendTransactionRequest, moving
 * the amount between SendAmount and SendAmountMXN and clearing the other.
 * SytadorCatalog.MxWULaunch decides whether the second-amount grid or FXAmount is visible.
 * InitResults and StopLoading, and OnApiGeneralError on failure, stop the shared loading spinner
 * and reveal the amount stack.
 */
using System;
using System.Collections.Generic;
using Bank.Online.WesternUnion;
using RalreLia.Catalogs;
using RalreLia.Interfaces;
using RalreLia.Managers;
using RalreLia.Services;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace RalreLia.WesternUnion.Views
{
    public partial class SendMoneyExistingReceiverPage : ContentPage, IApiGeneralError<SendMoneyTransferResponse>, ILoadingSpinner
    {
        public SendMoneyExistingReceiverPage()
        {
            InitializeComponent();
            lblSearch.Text = StringResources.Search;
            lblSearch.Font = FontManager.GetFont(Customization.RegularName);
            lblAmount.Text = StringResources.DollarWU;
            lblAmount.Font = FontManager.GetFont(Customization.RegularName);
            lblAmountMXN.Text = StringResources.PesoWU;
            lblAmountMXN.Font = FontManager.GetFont(Customization.RegularName);
            lblPurposeOfTransfer.Text = StringResources.PurposeOfTransfer;
            lblPurposeOfTransfer.Font = FontManager.GetFont(Customization.RegularName);
            lblSelectReceiver.Text = StringResources.SelectReceiver;
            lblSelectReceiver.Font = FontManager.GetFont(Customization.BoldName);
            lblChooseOneOfYourReceivers.Text = StringResources.SendersInformation;
            lblChooseOneOfYourReceivers.Font = FontManager.GetFont(Customization.RegularName);
            lblDecription.Text = StringResources.Decription;
            lblDecription.Font = FontManager.GetFont(Customization.RegularName);
            lblPage2Of.Text = StringResources.Page2Of;
            lblPage2Of.Font = FontManager.GetFont(Customization.RegularName);
            Init();

            // Exactly one of the two is visible. When MxWULaunch is set, the grid holding the
            // second amount field shows and FXAmount hides; otherwise it is the reverse.
            if (SytadorCatalog.MxWULaunch)
            {
                tab2ViewGrid.IsVisible = true;
                FXAmount.IsVisible = false;
            }
            else
            {
                tab2ViewGrid.IsVisible = false;
                FXAmount.IsVisible = true;
            }

            // The receiver and purpose pickers validate under the names SelectedReceiver and
            // PurposeOfTransfer. Their error labels start hidden because no change handler toggles
            // them here.
            contPickerSelectReceiver.ValidationInPicker("SelectedReceiver", true, PickerSelectReceiver);
            valSelectExiReceiver.IsVisible = false;
            valSelectExiReceiver.Text = StringResources.ValidationSelectAReceiver;

            contPickerPurposeOfTransfer.ValidationInPicker("PurposeOfTransfer", true, PickerPurposeOfTransfer);
            valPurposeOfExiTransfer.IsVisible = false;
            valPurposeOfExiTransfer.Text = StringResources.ValidatePurposeOfTransfer;


            contDeliveryMethod.ValidationInParent(true, Managers.FormattingManager.ValidationTypeEnum.DeliveryMethod);
            valDeliveryMethod.Text = StringResources.ValidateDeliveryMethod;
            contDeliveryMethod.HandleChanged += (sender, e) =>
            {
                valDeliveryMethod.IsVisible = !contDeliveryMethod.IsValid;
            };

            // Losing focus or pressing completion on an amount entry reruns the matching
            // subscription call below.
            SEntryField.Unfocused += SEntryField_Unfocused;
            SEntryField.Completed += SEntryField_Completed;

            SEntryFieldMXN.Unfocused += SEntryFieldMXN_Unfocused;
            SEntryFieldMXN.Completed += SEntryFieldMXN_Completed;

            HandleAmountChanged();
            HandleAmountMXNChanged();

            // Focusing the description resets the amount entry. Validation is re-enabled on the
            // CustomEntry bound to the amount stack, its Value is set to null, the second stack is
            // greyed, and both amount error labels are hidden. The cast needs that BindingContext
            // to be a CustomEntry.
            entryDescription.Focused += (sender, e) =>
            {
                ((CustomEntry)stackEnterAmountExistingReceiver.BindingContext).SetValidation(true);
                ((CustomEntry)stackEnterAmountExistingReceiver.BindingContext).Value = null;
                stackEnterAmountExistingReceiver2.BackgroundColor = ColorCatalog.WF_LightGray;
                valAmountExiReceiver.IsVisible = false;
                valAmountMXNExiReceiver.IsVisible = false;
            };

        }

        void HandleAmountChanged()
        {
            // The callback writes the new amount into SEntryField, then moves SendAmount into
            // SendAmountMXN and empties SendAmount. For example, "50" and "" become "" and "50".
            // After either callback the field moved from is empty.
            WUDataManager.Instance.SubscribeToAmountChanged(s =>
            {
                SEntryField.Text = s.ToString();
                WUDataManager.Instance.SendTransactionRequest.SendAmountMXN = WUDataManager.Instance.SendTransactionRequest.SendAmount;
                WUDataManager.Instance.SendTransactionRequest.SendAmount = "";
            });
        }

        void HandleAmountMXNChanged()
        {
            // This is the mirror of the dollar handler: SEntryFieldMXN shows the value, then
            // SendAmountMXN is moved into SendAmount and cleared.
            WUDataManager.Instance.SubscribeToAmountMXNChanged(s =>
            {
                SEntryFieldMXN.Text = s.ToString();
                WUDataManager.Instance.SendTransactionRequest.SendAmount = WUDataManager.Instance.SendTransactionRequest.SendAmountMXN;
                WUDataManager.Instance.SendTransactionRequest.SendAmountMXN = "";
            });
        }

        void Init()
        {
            btnDebitCredit.IsToggled = true;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            _ = SendAnalyticsEvent(BusinessConstants.ANALYTICS_WU_SEND_DETAILS_SCREEN);
        }
        /// <summary>
        /// Binds the page, fills the receiver picker from SendMoneyReceivers showing FirstName
        /// together with LastName, and preselects the first purpose of transfer.
        /// </summary>
        void BuildPage()
        {
            BindingCatalog.SetupBinding(this);
            BindingCatalog.SetupPickerSource(WUDataManager.Instance.SendMoneyReceivers, PickerSelectReceiver, "FirstName", new List<string>() { "LastName" });
            PickerPurposeOfTransfer.SelectedIndex = 0;
        }

        private void NextButton_BlockingClicked1(object sender, EventArgs e)
        {
        }

        internal async void InitResults(Api<SendMoneyTransferResponse> message, SendMoneyTransferResponse response)
        {
            // On a successful envelope with code "0001", the send transaction is bound. The bank,
            // pickup locations, code and success flag are then copied into a
            // WBRcvLocationsResponse stored on WUDataManager.
            if (message.Response.Success && response.ResponseCode == "0001")
            {
                BindingCatalog.SetupBinding(WUDataManager.Instance.SendTransaction);
                WBRcvLocationsResponse wbRcvLocationResponse = new WBRcvLocationsResponse() { Bank = response.Bank, PickupLocations = response.PickupLocations, ResponseCode = response.ResponseCode, Success = response.Success };
                WUDataManager.Instance.WBRcvLocationsResponse = wbRcvLocationResponse;
            }
            else if (!message.Response.Success)
            {
                new SytadorPopup.SytadorCustomMessage(response.Message.Title, response.Message.Message, false).Show();
            }
            // Whatever the outcome, the spinner is stopped and the amount stack is shown again; a
            // successful envelope with another code reaches here without any popup.
            DependencyService.Resolve<ILoadingSpinner>()?.StopLoading();
            stackEnterAmountExistingReceiver.IsVisible = true;
        }

        public void SEntryField_Unfocused(object sender, FocusEventArgs e)
        {
            HandleAmountChanged();
        }

        public void SEntryFieldMXN_Unfocused(object sender, FocusEventArgs e)
        {
            HandleAmountMXNChanged();
        }

        private void SEntryField_Completed(object sender, EventArgs e)
        {
            HandleAmountChanged();
        }

        private void SEntryFieldMXN_Completed(object sender, EventArgs e)
        {
            HandleAmountMXNChanged();
        }

        internal void UpdateAmount(Api<SendMoneyTransferResponse> message, SendMoneyTransferResponse response)
        {
        }

        internal void UpdateAmountMXN(Api<SendMoneyTransferResponse> message, SendMoneyTransferResponse response)
        {
        }

        /// <summary>
        /// Only a failed response triggers the cleanup and the popup; a successful one passed in
        /// does nothing.
        /// </summary>
        public void OnApiGeneralError(Api<SendMoneyTransferResponse> message, SendMoneyTransferResponse response)
        {
            if (!response.Success)
            {
                DependencyService.Resolve<ILoadingSpinner>()?.StopLoading();
                stackEnterAmountExistingReceiver.IsVisible = true;
                new SytadorPopup.SytadorCustomMessage(response.Message.Title, response.Message.Message, false).Show();
            }
        }

        /// <summary>
        /// Implements ILoadingSpinner by delegating to the spinner resolved from DependencyService,
        /// which the null-conditional call skips when Resolve returns null, and then revealing the
        /// amount stack.
        /// </summary>
        public void StopLoading()
        {
            DependencyService.Resolve<ILoadingSpinner>()?.StopLoading();
            stackEnterAmountExistingReceiver.IsVisible = true;
        }
    }
}
