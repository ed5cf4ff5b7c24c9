/*
 * Shows a read-only summary of one pending receive transaction. The constructor takes a
 * WUPendingReceiveTransaction and gives each XAML label its localized caption from StringResources
 * and a font from FontManager. It then copies the transaction's MTCN, payout amount, sender fields
 * and pickup-location fields into the value labels and calls BuildPage. The page only reads the
 * object it is given and loads nothing after construction. OnAppearing sends one analytics event
 * each time the page comes into view.
 */
using Bank.Online.WesternUnion;
using Xamarin.Essentials;
using Xamarin.Forms;
using RalreLia.Services;
using RalreLia.Managers;
using Newtonsoft.Json;
using Syncfusion.ListView.XForms;

namespace RalreLia.WesternUnion.Views
{
    public partial class ReceiveMoneyHistoryPage : ContentPage
    {
        /// <summary>
        /// pendingReceiveTransaction must not be null, because its members are read directly and a
        /// null argument throws NullReferenceException before BuildPage runs. InitializeComponent
        /// has to come first because it creates the named labels that are assigned below.
        /// </summary>
        public ReceiveMoneyHistoryPage(WUPendingReceiveTransaction pendingReceiveTransaction)
        {
            InitializeComponent();
            // Captions come from StringResources and fonts from FontManager. Every label uses the
            // regular face except lblTransactionDetails, which gets the bold face.
            lblReceiveMoney.Text = StringResources.SendMoney;
            lblReceiveMoney.Font = FontManager.GetFont(Customization.RegularName);
            lblTransactionDetails.Text = StringResources.TransactionDetails;
            lblTransactionDetails.Font = FontManager.GetFont(Customization.BoldName);
            lblTransNumber.Text = StringResources.TransactionNumber;
            lblTransNumber.Font = FontManager.GetFont(Customization.RegularName);
            lblPayoutAmount.Text = StringResources.PayoutAmount;
            lblPayoutAmount.Font = FontManager.GetFont(Customization.RegularName);
            lblYourInformation.Text = StringResources.YourInformation;
            lblYourInformation.Font = FontManager.GetFont(Customization.RegularName);
            lblName.Text = StringResources.Name;
            lblName.Font = FontManager.GetFont(Customization.RegularName);
            lblPhone.Text = StringResources.Phone;
            lblPhone.Font = FontManager.GetFont(Customization.RegularName);
            lblAddress.Text = StringResources.Address;
            lblAddress.Font = FontManager.GetFont(Customization.RegularName);
            lblPickupLocDetails.Text = StringResources.PickupLocationDetails;
            lblPickupLocDetails.Font = FontManager.GetFont(Customization.RegularName);
            lblLocName.Text = StringResources.LocationName;
            lblLocName.Font = FontManager.GetFont(Customization.RegularName);
            lblLocAddressStreet.Text = StringResources.AddessStreet;
            lblLocAddressStreet.Font = FontManager.GetFont(Customization.RegularName);
            lblLocAddressCity.Text = StringResources.AddressCity;
            lblLocAddressCity.Font = FontManager.GetFont(Customization.RegularName);
            lblLocAddressCountry.Text = StringResources.AddressCountry;
            lblLocAddressCountry.Font = FontManager.GetFont(Customization.RegularName);
            lblLocAddressZip.Text = StringResources.AddressZip;
            lblLocAddressZip.Font = FontManager.GetFont(Customization.RegularName);
            lblLocAdditionalInfo.Text = StringResources.AdditionalLocationInformation;
            lblLocAdditionalInfo.Font = FontManager.GetFont(Customization.RegularName);
            lblLocAphone.Text = StringResources.Phone;
            lblLocAphone.Font = FontManager.GetFont(Customization.RegularName);
            // From here on, labels receive values taken from the transaction instead of resource
            // captions, and each font is set again next to its text.
            lblMTCN.Text = pendingReceiveTransaction.MTCN;
            lblMTCN.Font = FontManager.GetFont(Customization.RegularName);
            // The payout amount goes through FormattingManager.GetFormattedCurrencyString, so the
            // label shows that helper's currency format rather than the bare number.
            lblAmount.Text = RalreLia.Managers.FormattingManager.GetFormattedCurrencyString(pendingReceiveTransaction.PayoutAmount);
            lblAmount.Font = FontManager.GetFont(Customization.RegularName);
            // The sender name is the first and last name joined by one space. An empty or null
            // part leaves a stray space; for example, "Ana" and null give "Ana ".
            lblName.Text = pendingReceiveTransaction.SenderFirstName + " " + pendingReceiveTransaction.SenderLastName;
            lblName.Font = FontManager.GetFont(Customization.RegularName);
            lblPhone.Text = pendingReceiveTransaction.SenderPhone;
            lblPhone.Font = FontManager.GetFont(Customization.RegularName);
            // City and state/province are joined as "City, State". A null member is interpolated
            // as empty text, so if both are null the label reads ", ".
            lblAddress.Text = $"{pendingReceiveTransaction.SenderCity}, {pendingReceiveTransaction.SenderStateProvince}";
            lblAddress.Font = FontManager.GetFont(Customization.RegularName);
            lblLocName.Text = pendingReceiveTransaction.LocationName;
            lblLocName.Font = FontManager.GetFont(Customization.RegularName);
            lblLocAddressStreet.Text = pendingReceiveTransaction.LocationAddress1;
            lblLocAddressStreet.Font = FontManager.GetFont(Customization.RegularName);
            lblLocAddressCity.Text = pendingReceiveTransaction.LocationCity;
            lblLocAddressCity.Font = FontManager.GetFont(Customization.RegularName);
            lblLocAddressCountry.Text = pendingReceiveTransaction.LocationStateProvince;
            lblLocAddressCountry.Font = FontManager.GetFont(Customization.RegularName);
            // The zip label is set to empty text, so it shows no value.
            lblLocAddressZip.Text = "";
            lblLocAddressZip.Font = FontManager.GetFont(Customization.RegularName);
            lblLocAdditionalInfo.Text = pendingReceiveTransaction.LocationName;
            lblLocAdditionalInfo.Font = FontManager.GetFont(Customization.RegularName);
            lblLocAphone.Text = pendingReceiveTransaction.LocationPhone;
            lblLocAphone.Font = FontManager.GetFont(Customization.RegularName);
            BuildPage();
        }

        /// <summary>
        /// This runs every time the page becomes visible, so returning to the page sends the event
        /// again. The call's result is discarded, so nothing here waits for it.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            _ = SendAnalyticsEvent(BusinessConstants.ANALYTICS_RECEIVE_MONEY_REVIEW_SCREEN);
        }

        /// <summary>
        /// BuildPage is called last in the constructor, after all labels are filled. Its body is
        /// empty, so it adds nothing to the page.
        /// </summary>
        void BuildPage()
        {

        }
    }
}
