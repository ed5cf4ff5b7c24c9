/*
 * Builds a confirmation screen for the pickup location of a pending receive transaction. Captions
 * come from StringResources, with section headers in bold and body text in the regular font. The
 * transaction number, payout amount and location address are copied from the transaction passed
 * in. Each editable location field gets a validation rule, and its error label is toggled from the
 * field's IsValid whenever the field raises HandleChanged. Zip and country validate through
 * pickers instead. An analytics event is sent each time the page appears.
 */
using Xamarin.Forms;
using Xamarin.Essentials;
using RalreLia;
using Bank.Online.WesternUnion;
using RalreLia.Services;
using RalreLia.Managers;
using Prism.Services.Dialogs;
using Prism.Common;
using Prism.Mvvm;
using System.Runtime.CompilerServices;

namespace RalreLia.WesternUnion.Views
{
    public partial class ReceiveMoneyConfirmPage : ContentPage
    {
        /// <summary>
        /// pendingTrans is read only here, and its strings are assigned straight into labels with
        /// no binding, so later changes to the object do not reach the screen.
        /// </summary>
        public ReceiveMoneyConfirmPage(WUPendingReceiveTransaction pendingTrans)
        {
            InitializeComponent();
            lblReceiveMoney.Text = StringResources.ReceiveMoney;
            lblReceiveMoney.Font = FontManager.GetFont(Customization.BoldName);
            lblTransactionDetails.Text = StringResources.TransactionDetails;
            lblTransactionDetails.Font = FontManager.GetFont(Customization.BoldName);
            lblTransNumber.Text = StringResources.TransactionNumber;
            lblTransNumber.Font = FontManager.GetFont(Customization.RegularName);
            lblPayoutAmount.Text = StringResources.PayoutAmount;
            lblPayoutAmount.Font = FontManager.GetFont(Customization.RegularName);
            lblPickupLocDetails.Text = StringResources.PickupLocationDetails;
            lblPickupLocDetails.Font = FontManager.GetFont(Customization.BoldName);
            lblMTCN.Text = pendingTrans.MTCN;
            lblMTCN.Font = FontManager.GetFont(Customization.RegularName);
            lblAmount.Text = RalreLia.Managers.FormattingManager.GetFormattedCurrencyString(pendingTrans.PayoutAmount);
            lblAmount.Font = FontManager.GetFont(Customization.RegularName);
            lblLocAddressState.Text = pendingTrans.LocationStateProvince;
            lblLocAddressState.Font = FontManager.GetFont(Customization.RegularName);
            lblLocAddressCity.Text = pendingTrans.LocationCity;
            lblLocAddressCity.Font = FontManager.GetFont(Customization.RegularName);
            lblLocAddressStreet.Text = pendingTrans.LocationAddress1;
            lblLocAddressStreet.Font = FontManager.GetFont(Customization.RegularName);

            imgEdit.Source = ImageCatalog.TINY_EDIT;

            contLocName.ValidationInParent(true, Managers.FormattingManager.ValidationTypeEnum.LocationName);
            valLocationName.Text = StringResources.ValidationPickupLocationName;
            // The error label mirrors validity on every change: when the field reports IsValid
            // false the label shows, and it hides again once IsValid turns true.
            contLocName.HandleChanged += (sender, e) =>
            {
                valLocationName.IsVisible = !contLocName.IsValid;
            };

            contLocAphone.TelephoneValidationInParent(true);
            valLocationPhone.Text = StringResources.ValidationPickupPhone;
            contLocAphone.HandleChanged += (sender, e) =>
            {

                valLocationPhone.IsVisible = !contLocAphone.IsValid;
            };

            contLocAddressStreet.ValidationInParent(true, Managers.FormattingManager.ValidationTypeEnum.LocationAddress);
            valLocationAddressStreet.Text = StringResources.ValidationPickupAddressStreet;
            contLocAddressStreet.HandleChanged += (sender, e) =>
            {
                valLocationAddressStreet.IsVisible = !contLocAddressStreet.IsValid;
            };


            contLocAddressCity.ValidationInParent(true, Managers.FormattingManager.ValidationTypeEnum.LocationCity);
            valLocationAddressCity.Text = StringResources.ValidationPickupAddressCity;
            contLocAddressCity.HandleChanged += (sender, e) =>
            {
                valLocationAddressCity.IsVisible = !contLocAddressCity.IsValid;
            };

            // The state field is set up with false and the AlwaysValid rule, and unlike its
            // neighbours it gets no error label text and no change handler.
            contLocAddressState.ValidationInParent(false, Managers.FormattingManager.ValidationTypeEnum.AlwaysValid);

            // Zip and country validate through their pickers under the names AddressZip and
            // AddressCountry. Their error labels start hidden, and no HandleChanged handler is
            // attached here to toggle them.
            contLocAddressZip.ValidationInPicker("AddressZip", true, PickerZip);
            valLocationAddressZip.IsVisible = false;
            valLocationAddressZip.Text = StringResources.ValidationPickupAddressZip;

            contLocAddressCountry.ValidationInPicker("AddressCountry", true, PickerCountry);
            valLocationAddressCountryCode.IsVisible = false;
            valLocationAddressCountryCode.Text = StringResources.ValidationPickupAddressCountry;

            lblCancel.Text = StringResources.Cancel;
            lblCancel.Font = FontManager.GetFont(Customization.RegularName);
            
            lblConfirm.Text = StringResources.Confirm;
            lblConfirm.Font = FontManager.GetFont(Customization.RegularName);
            
            BuildPage();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The analytics call's result is discarded and not awaited, so OnAppearing does not
            // wait for the event to be sent.
            _ = SendAnalyticsEvent(BusinessConstants.ANALYTICS_WU_CONFIRMATION_RECEIVER_SCREEN);
        }

        void BuildPage()
        {

        }
    }
}
