/*
 * Fills a transaction details and confirmation screen from a transfer response, and turns the
 * pending transaction into a receipt to print or view online. FillInDetails reads the private
 * PendingTrans and the response and stores display text and visibility flags in private fields
 * through write-only setters. For money transfers it calls FillinDodFrank, which sets the domestic
 * or non-domestic disclosure stacks and puts amounts into the intro lines. The regulator flags and
 * texts are shared state: FillInDetails sets them, uses them to build pickupDisclosures from the
 * receipt footer, then resets them before it returns. ReceiveOnLineTap_Tapped builds a receipt
 * transaction from PendingTrans and navigates to ReceiveTransactionPrint, and Toolbar_Clicked
 * sends the backward toolbar handling to the main thread.
 */
using Bank.Online.WesternUnion;
using Prism.Navigation;
using Prism.Services;
using BankOnlineWesternUnion = Bank.Online.WesternUnion;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using RalreLia.Helpers;
using RalreLia.Models;
using RalreLia.Services;
using RalreLia.Views;
using RalreLia.WesternUnion.Models;
using RalreLia.WesternUnion.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using WUIDs = RalreLia.Helpers.Constants.WUIDs;
namespace RalreLia.WesternUnion.ViewModels
{
    /// <summary>
    /// View model for the confirmation screen: most members are write-only properties whose backing
    /// fields hold the values the screen shows, and FillInDetails is the method that fills them all
    /// from one response.
    /// </summary>
    public class TransactionDetailsAndConfirmViewModel : BaseWesternUnionViewModel
    {
        // ***************Sender Fields*************************//
        string trackingNumber;
        /// <summary>
        /// Text fields for the receipt header and the sender and receiver blocks; FillInDetails
        /// writes them through the matching setters below and reads some back directly, as with
        /// dateAvailable.
        /// </summary>
        string receiptType;
        string transactionDate;
        string dateAvailable;
        string westernUnionName;
        string account;
        string senderName;
        string senderStreet;
        string senderCityStateZip;
        string senderPhoneNumber;
        string receiverName;
        string receiverDestination;
        string senderSMSNotify;
        string senderEmailNotify;
        string testQuestion;
        string testQuestionAnswer;
        string serviceType;
        string serviceTypeText;
        WUUserProfile profile;
        /// <summary>
        /// Amount texts are stored as "&lt;amount&gt; &lt;currency code&gt;" strings; FillInDetails
        /// builds the sending ones, and the receiving ones change only through their setters.
        /// </summary>
        string sendingAmountText;
        string sendingFeesText;
        string sendingTaxesText;
        string sendingDiscountsText;
        string sendingTotalText;
        string promoCode;
        string membership;
        string totalPoints;
        string pointsEarned;
        string exchangeRate;
        /// <summary>
        /// Set to false when the sending and receiving amount texts are equal and to true
        /// otherwise, at the end of FillInDetails.
        /// </summary>
        bool isExchangeRateVisible;
        string receivingAmountText;
        string receivingFeesText;
        string receivingTaxesText;
        string receivingTotalText;
        string otherFeeText;
        string taxesText;
        string exchangeRateText;
        string transferAmountText;
        string totalToReceiverText;
        /// <summary>
        /// Visibility flags for sections of the screen; the test question and tracking number flags
        /// are read through getters, the rest are only written.
        /// </summary>
        bool isTestQuestionStackVisible;
        bool isTracknigNumberVisible;
        bool isWhatsNextStackVisible;
        bool isSenderStreetVisible;
        bool isSenderPhoneNumberVisible;
        /// <summary>
        /// Header color, stored only through the HeaderBackgroundColor setter; no shown method
        /// assigns it.
        /// </summary>
        Xamarin.Forms.Color headerBackgroundColor;
        bool isDoddFrankDisclosuresStackVisible;
        bool isExchangeRateStackVisible;
        bool isDateAvailableVisible;
        bool isDomesticDisclosureStackVisible;
        bool isNonDomesticCurrencyDisclosureStackVisible;
        bool isDisputeDisclosureStackVisible;
        /// <summary>
        /// Pending transaction that every method here works from; FillInDetails and the tap handler
        /// dereference it and its WUDetails, so it must be non-null before either runs.
        /// </summary>
        private WUPendingTransaction PendingTrans;
        /// <summary>
        /// Data model whose Services.NavigationService does the page navigation in
        /// ReceiveOnLineTap_Tapped.
        /// </summary>
        WUDataModel _dataModel;
        /// <summary>
        /// Set by FillinDodFrank and read there to pick which of the domestic or non-domestic
        /// disclosure stacks is shown.
        /// </summary>
        bool bIsDomestic;
        /// <summary>
        /// Regulator visibility flags: FillInDetails sets them from the response's regulators, uses
        /// them to place lines in pickupDisclosures, and clears all of them at its end.
        /// </summary>
        bool isStateRegulatoryPhoneNumberVisible1;
        bool isStateRegulatoryPhoneNumberVisible2;
        bool isStateRegulatoryWebSiteVisible;
        bool isFederalRegulatoryPhoneNumberVisible1;
        bool isFederalRegulatoryPhoneNumberVisible2;
        bool isFederalRegulatoryWebSiteVisible;
        /// <summary>
        /// Regulator texts; for money transfers FillInDetails writes fixed back-up regulator text
        /// here, uses it in the receipt footer, then resets each one to an empty string.
        /// </summary>
        string stateRegulatoryName;
        string stateRegulatoryPhoneNumber1;
        string stateRegulatoryPhoneNumber2;
        string stateRegulatoryWebSite;
        string federalRegulatoryName;
        string federalRegulatoryPhoneNumber1;
        string federalRegulatoryPhoneNumber2;
        string federalRegulatoryWebSite;
        /// <summary>
        /// Write-only setters that store straight into the fields above with no change notice, so
        /// the values FillInDetails sets are held on the instance rather than pushed to bindings
        /// here.
        /// </summary>
        public string TrackingNumber { set => trackingNumber = value; }
        /// <summary>
        /// One of the two getters among the section flags; its value is decided by the service-type
        /// check at the end of FillInDetails.
        /// </summary>
        public bool IsTestQuestionStackVisible { get => isTestQuestionStackVisible; }
        public bool IsTrackingNumberVisible { get => isTracknigNumberVisible; }
        public string ReceiptType { set => receiptType = value; }
        public string TransactionDate { set => transactionDate = value; }
        public string DateAvailable { set => dateAvailable = value; }
        public string WesternUnionName { set => westernUnionName = value; }
        public WUUserProfile Profile { set => profile = value; }
        public string Account { set => account = value; }
        public string SenderName { set => senderName = value; }
        public string SenderStreet { set => senderStreet = value; }
        public string SenderCityStateZip { set => senderCityStateZip = value; }
        public string SenderPhoneNumber { set => senderPhoneNumber = value; }
        public string ReceiverName { set => receiverName = value; }
        public string ReceiverDestination { set => receiverDestination = value; }
        public string SenderSMSNotify { set => senderSMSNotify = value; }
        public string SenderEmailNotify { set => senderEmailNotify = value; }
        public string TestQuestion { set => testQuestion = value; }
        public string TestQuestionAnswer { set => testQuestionAnswer = value; }
        public string ServiceType { set => serviceType = value; }
        public string ServiceTypeText { set => serviceTypeText = value; }
        public string SendingAmountText { set => sendingAmountText = value; }
        public string SendingFeesText { set => sendingFeesText = value; }
        public string SendingTaxesText { set => sendingTaxesText = value; }
        public string SendingDiscountsText { set => sendingDiscountsText = value; }
        public string SendingTotalText { set => sendingTotalText = value; }
        public string PromoCode { set => promoCode = value; }
        public string Membership { set => membership = value; }
        public string TotalPoints { set => totalPoints = value; }
        public string PointsEarned { set => pointsEarned = value; }
        public string ExchangeRate { set => exchangeRate = value; }
        public bool IsExchangeRateVisible { set => isExchangeRateVisible = value; }
        public string ReceivingAmountText { set => receivingAmountText = value; }
        public string ReceivingFeesText { set => receivingFeesText = value; }
        public string ReceivingTaxesText { set => receivingTaxesText = value; }
        public string ReceivingTotalText { set => receivingTotalText = value; }
        public string OtherFeeText { set => otherFeeText = value; }
        public string TaxesText { set => taxesText = value; }
        public string ExchangeRateText { set => exchangeRateText = value; }
        public string TransferAmountText { set => transferAmountText = value; }
        public string TotalToReceiverText { set => totalToReceiverText = value; }
        public bool IsWhatsNextStackVisible { set => isWhatsNextStackVisible = value; }
        public bool IsSenderStreetVisible { set => isSenderStreetVisible = value; }
        public bool IsSenderPhoneNumberVisible { set => isSenderPhoneNumberVisible = value; }
        public Xamarin.Forms.Color HeaderBackgroundColor { set => headerBackgroundColor = value; }
        public bool IsDoddFrankDisclosuresStackVisible { set => isDoddFrankDisclosuresStackVisible = value; }
        public bool IsExchangeRateStackVisible { set => isExchangeRateStackVisible = value; }
        public bool IsDateAvailableVisible { set => isDateAvailableVisible = value; }
        public bool IsDomesticDisclosureStackVisible { set => isDomesticDisclosureStackVisible = value; }
        public bool IsNonDomesticCurrencyDisclosureStackVisible { set => isNonDomesticCurrencyDisclosureStackVisible = value; }
        public bool IsDisputeDisclosureStackVisible { set => isDisputeDisclosureStackVisible = value; }
        /// <summary>
        /// Read-only views of the regulator flags; because FillInDetails clears the flags before
        /// returning, these report false once it has finished.
        /// </summary>
        public bool IsStateRegulatoryPhoneNumber1Visible => isStateRegulatoryPhoneNumberVisible1;
        public bool IsStateRegulatoryPhoneNumber2Visible => isStateRegulatoryPhoneNumberVisible2;
        public bool IsStateRegulatoryWebSiteVisible => isStateRegulatoryWebSiteVisible;
        public bool IsFederalRegulatoryPhoneNumber1Visible => isFederalRegulatoryPhoneNumberVisible1;
        public bool IsFederalRegulatoryPhoneNumber2Visible => isFederalRegulatoryPhoneNumberVisible2;
        public bool IsFederalRegulatoryWebSiteVisible => isFederalRegulatoryWebSiteVisible;
        public string StateRegulatoryName { set => stateRegulatoryName = value; }
        public string StateRegulatoryPhoneNumber1 { set => stateRegulatoryPhoneNumber1 = value; }
        public string StateRegulatoryPhoneNumber2 { set => stateRegulatoryPhoneNumber2 = value; }
        public string StateRegulatoryWebSite { set => stateRegulatoryWebSite = value; }
        public string FederalRegulatoryName { set => federalRegulatoryName = value; }
        public string FederalRegulatoryPhoneNumber1 { set => federalRegulatoryPhoneNumber1 = value; }
        public string FederalRegulatoryPhoneNumber2 { set => federalRegulatoryPhoneNumber2 = value; }
        public string FederalRegulatoryWebSite { set => federalRegulatoryWebSite = value; }
        /// <summary>
        /// Copies a transfer response and the pending transaction into the screen fields. It needs
        /// PendingTrans, its WUDetails, Sender, Receiver and Profile to be non-null, and it expects
        /// response.FeeTaxAndDiscount.TransferFees and the currency objects to be present.
        /// </summary>
        public void FillInDetails(BankOnlineWesternUnion.MoneyTransferResponse response)
        {

            // Null-conditional guard: the delivery and funds-available dates are copied onto the
            // pending details only when PendingTrans and WUDetails exist and the service is
            // MoneyTransfer.
            if (this.PendingTrans?.WUDetails?.ServiceType == Bank.Online.WesternUnion.ServiceType.MoneyTransfer)
            {
                this.PendingTrans.WUDetails.EstimatedDeliveryDate = response.EstimatedDeliveryDate;
                this.PendingTrans.WUDetails.FundsAvailableDate = response.FundsAvailableDate;
            }
            // Regulator contact strings, prefixed "Phone: " or "website: ". They become the
            // e-check bill payment destination and fill footer slots whose regulator flag is off;
            // they stay empty when there is no money-transfer regulator data.
            string sPhone1 = "";
            string sPhone2 = "";
            string sWebsite = "";
            Boolean bHasPhone1 = false;
            Boolean bHasPhone2 = false;
            Boolean bHasWebsite = false;

            // Unlike the check above, this one dereferences PendingTrans.WUDetails directly, so a
            // null pending transaction throws here.
            if (this.PendingTrans.WUDetails.ServiceType == BankOnlineWesternUnion.ServiceType.MoneyTransfer)
            {

                // For a money transfer the response must really be a SendMoneyTransfer; any other
                // subtype makes this cast throw InvalidCastException.
                BankOnlineWesternUnion.SendMoneyTransfer sendMoney = (BankOnlineWesternUnion.SendMoneyTransfer)response;
                if (sendMoney.USRegulatoryInfo != null && sendMoney.USRegulatoryInfo.Count > 0)
                {
                    // Sorts regulators into federal and state buckets. A null UsRegType counts as
                    // federal and the type match ignores case, while any other type is skipped.
                    // The first match fills First and each later one overwrites Second, so with
                    // three federal entries Second ends up holding the third.
                    UsRegulator usRegulatorStateFirst = null;
                    UsRegulator usRegulatorStateSecond = null;
                    UsRegulator usRegulatorFederalFirst = null;
                    UsRegulator usRegulatorFederalSecond = null;

                    foreach (UsRegulator reg in sendMoney.USRegulatoryInfo)
                    {
                        var sRegType = reg.UsRegType;
                        if (sRegType == null || sRegType.ToLower().Equals("federal"))
                        {
                            if (usRegulatorFederalFirst == null)
                            {
                                usRegulatorFederalFirst = reg;
                            }
                            else
                            {
                                usRegulatorFederalSecond = reg;
                            }
                        }
                        else if (sRegType.ToLower().Equals("state"))
                        {
                            if (usRegulatorStateFirst == null)
                            {
                                usRegulatorStateFirst = reg;
                            }
                            else
                            {
                                usRegulatorStateSecond = reg;
                            }
                        }
                    }

                    // Federal regulators are handled before state ones, so when both have a phone,
                    // sPhone1 and sPhone2 end up with the state numbers. The website string is the
                    // last non-null one in the order first federal, second federal, first state,
                    // second state.
                    if (usRegulatorFederalFirst != null)
                    {
                        FederalRegulatoryName = usRegulatorFederalFirst.Name;
                        if (usRegulatorFederalFirst.PhoneNumber != null)
                        {
                            isFederalRegulatoryPhoneNumberVisible1 = true;
                            sPhone1 = "Phone: " + usRegulatorFederalFirst.PhoneNumber;
                            bHasPhone1 = true;
                        }
                        if (usRegulatorFederalFirst.Website != null)
                        {
                            isFederalRegulatoryWebSiteVisible = true;
                            sWebsite = "website: " + usRegulatorFederalFirst.Website;
                            bHasWebsite = true;
                        }
                    }

                    // The second regulator in each bucket only adds a second phone and possibly a
                    // website; its name is not used.
                    if (usRegulatorFederalSecond != null)
                    {
                        if (usRegulatorFederalSecond.PhoneNumber != null)
                        {
                            isFederalRegulatoryPhoneNumberVisible2 = true;
                            sPhone2 = "Phone: " + usRegulatorFederalSecond.PhoneNumber;
                            bHasPhone2 = true;
                        }
                        if(usRegulatorFederalSecond.Website != null)
                        {
                            isFederalRegulatoryWebSiteVisible = true;
                            sWebsite = "website: " + usRegulatorFederalSecond.Website;
                            bHasWebsite = true;
                        }
                            
                    }

                    // State regulators run last, so their phone and website strings replace any
                    // federal ones set just above.
                    if (usRegulatorStateFirst != null)
                    {
                        StateRegulatoryName = usRegulatorStateFirst.Name;
                        if (usRegulatorStateFirst.PhoneNumber != null)
                        {
                            isStateRegulatoryPhoneNumberVisible1 = true;
                            sPhone1 = "Phone: " + usRegulatorStateFirst.PhoneNumber;
                            bHasPhone1 = true;
                        }
                        if (usRegulatorStateFirst.Website != null)
                        {
                            isStateRegulatoryWebSiteVisible = true;
                            sWebsite = "website: " + usRegulatorStateFirst.Website;
                            bHasWebsite = true;
                        }
                    }

                    if (usRegulatorStateSecond != null)
                    {
                        if (usRegulatorStateSecond.PhoneNumber != null)
                        {
                            isStateRegulatoryPhoneNumberVisible2 = true;
                            sPhone2 = "Phone: " + usRegulatorStateSecond.PhoneNumber;
                            bHasPhone2 = true;
                        }
                        if (usRegulatorStateSecond.Website != null)
                        {
                            isStateRegulatoryWebSiteVisible = true;
                            sWebsite = "website: " + usRegulatorStateSecond.Website;
                            bHasWebsite = true;
                        }
                    }
                }

                // These writes run for every money transfer, with or without regulatory info, and
                // replace the names set in the loop above with fixed back-up regulator text. Only
                // the visibility flags and the sPhone/sWebsite strings keep values from the
                // response.
                StateRegulatoryName = "Back-up Regulator: WEST VIRGINIA OFFICE OF THE DIVISION OF BANKING";
                StateRegulatoryPhoneNumber1 = "Phone: 800-642-9050 - General";
                StateRegulatoryPhoneNumber2 = "Phone: 304-558-2294 - Formal Complaints";
                StateRegulatoryWebSite = "Website: https://www.wvdob.org/consumer_services/mta.shtml";

                FederalRegulatoryName = "Back-up Regulator: FEDERAL TRADE COMMISSION";
                FederalRegulatoryPhoneNumber1 = "Phone: 202-326-2222";
                FederalRegulatoryPhoneNumber2 = "Phone: 202-326-2502";
                FederalRegulatoryWebSite = "Website: www.ftc.gov";

                // A null AmountOfTransfer is passed as 0, and that is the amount FillinDodFrank
                // puts into the disclosure intros.
                FillinDodFrank(sendMoney, response.AmountOfTransfer ?? 0);
            }

            // The tracking number shown is the string form of the response's
            // SpOrMgiTransactionIdentifier.
            TrackingNumber = response.SpOrMgiTransactionIdentifier.ToString();
            // Eligibility is only ever raised to "Y": when the pending details already hold "Y",
            // or the response holds anything else, the stored value stays as it was.
            if (response.ReceiveNowPayLaterEligible != null)
            {
                if (this.PendingTrans.WUDetails.ReceiveNowPayLaterEligible != "Y" && response.ReceiveNowPayLaterEligible == "Y")
                {
                    this.PendingTrans.WUDetails.ReceiveNowPayLaterEligible = response.ReceiveNowPayLaterEligible;
                }
            }
            // The delivery-option enum names are compared as strings against the DeliveryOption
            // text on the details, so the stored value must match an enum name exactly.
            string dont = BankOnlineWesternUnion.DeliveryOption.DeliverServicesDoNotContact.ToString();
            string anon = BankOnlineWesternUnion.DeliveryOption.DeliverServicesInCashWithoutDisclosingReceiverAddress.ToString();
            string non = BankOnlineWesternUnion.DeliveryOption.DeliverServicesNonAnonymous.ToString();

            // The three cash delivery options get a fixed no-question text, and all other options
            // show the response's MtcnQuestion. The flag set here is later overwritten by the
            // service-type check near the end, and that check decides the final visibility.
            if ((dont == this.PendingTrans.WUDetails.DeliveryOption) ||
                (anon == this.PendingTrans.WUDetails.DeliveryOption) ||
                (non == this.PendingTrans.WUDetails.DeliveryOption))
            {
                this.TestQuestion = "Test Question: WU Cash2Cash (no question)";
                this.TestQuestionAnswer = "";
                this.isTestQuestionStackVisible = false;
            }
            else
            {
                this.TestQuestion = "Test Question: " + response.MtcnQuestion;
                this.TestQuestionAnswer = "";
                this.isTestQuestionStackVisible = true;
            }

            // The tracking number is hidden when the response asks for more information or when
            // the pending transaction carries flight details. This method never sets the flag back
            // to true.
            if (response.ReasonCode == WUConstants.WU_NEED_MORE_INFO_CODE || (!this.PendingTrans.flightDetails.IsNullOrEmpty()))
            {
                this.isTracknigNumberVisible = false;
            }

            // This is an exact type match, so a subclass of WUSendMoneyDetails does not get the
            // dates copied here.
            if (this.PendingTrans.WUDetails.GetType() == typeof(WUSendMoneyDetails))
            {
                WUSendMoneyDetails details = (WUSendMoneyDetails)this.PendingTrans.WUDetails;
                details.EstimatedDeliveryDate = response.EstimatedDeliveryDate;
                details.FundsAvailableDate = response.FundsAvailableDate;
            }


            this.ReceiptType = response.ReceiptTypeText;
            this.TransactionDate = response.TransactionDate;
            this.DateAvailable = response.FundsAvailableDate;
            // Only null hides the available date; an empty string from the response still shows
            // the row.
            if (this.dateAvailable == null)
            {
                this.IsDateAvailableVisible = false;
            }
            else
            {
                this.IsDateAvailableVisible = true;
            }
            this.WesternUnionName = response.WesternUnionName;
            this.Profile = this.PendingTrans.Profile;
            // Whether full account numbers appear in the display name depends on the profile's
            // DisplayAccountNumbers setting.
            this.Account = this.PendingTrans.WUDetails.AccountInformation.GetDisplayName(this.PendingTrans.Profile.DisplayAccountNumbers);
            this.SenderName = this.PendingTrans.WUDetails.Sender.FullName;

            // The street and phone rows are hidden when the value is null, empty or whitespace. In
            // that case SenderStreet and SenderPhoneNumber are not written and keep whatever value
            // they had before.
            if (String.IsNullOrWhiteSpace(this.PendingTrans.WUDetails.Sender.Address.AddressLine))
                this.IsSenderStreetVisible = false;
            else
            {
                this.IsSenderStreetVisible = true;
                this.SenderStreet = this.PendingTrans.WUDetails.Sender.Address.AddressLine;
            }
            this.SenderCityStateZip = this.PendingTrans.WUDetails.Sender.Address.CityStateZipForDisplay;
            if (String.IsNullOrWhiteSpace(this.PendingTrans.WUDetails.Sender.Phone)) 
                this.IsSenderPhoneNumberVisible = false;
            else
            {
               
                this.IsSenderPhoneNumberVisible = true;
                this.SenderPhoneNumber = this.PendingTrans.WUDetails.Sender.Phone;
            }

            this.ReceiverName = this.PendingTrans.WUDetails.Receiver.FullName;
            // For bill payments the destination is either three lines of regulator contact text
            // (an e-check record) or the payer name. For example, with no regulator data the
            // e-check text is just two line breaks.
            if (this.PendingTrans.WUDetails.ServiceType == BankOnlineWesternUnion.ServiceType.BillPayment)
            {
                if (this.PendingTrans.WUDetails.Receiver.IsECheckRecord)
                {
                    this.ReceiverDestination = sPhone1 + "\n" + sPhone2 + "\n" + sWebsite;
                }
                else
                {
                    this.ReceiverDestination = this.PendingTrans.WUDetails.Receiver.PayerName;
                }
            }
            else
            {
                // Only the do-not-contact and anonymous options hide the destination; the
                // non-anonymous option falls through to the country plus city, state and zip.
                var delivType = this.PendingTrans.WUDetails.DeliveryOption;

                if ((dont == delivType) || (anon == delivType)) 
                {
                    this.ReceiverDestination = "Delivery to destination only.\nDetails cannot be shared";
                }
                else
                {
                    if (this.PendingTrans.WUDetails.ServiceType == BankOnlineWesternUnion.ServiceType.DepositService ||
                        this.PendingTrans.WUDetails.ServiceType == BankOnlineWesternUnion.ServiceType.MoneyTransfer)
                    {
                        // Writes receiver location fields to the console for deposit and
                        // money-transfer services; the destination line below is built the same
                        // way with or without it.
                        Console.WriteLine("**********************>>CallingCountryName: " + this.PendingTrans.WUDetails.Receiver.CallingCountryName + "---" + this.PendingTrans.WUDetails.Receiver.Address.CityStateZip + "---" + this.PendingTrans.WUDetails.Receiver.Address.Zip);
                    }
                    
                    this.ReceiverDestination = this.PendingTrans.WUDetails.Receiver.CallingCountryName + "\n" + this.PendingTrans.WUDetails.Receiver.Address.CityStateZip;
                }

            }
            // Without notification settings both notify fields become empty strings instead of
            // null.
            if (this.PendingTrans.WUDetails.NotifySMSEmail == null)
            {
                this.SenderSMSNotify = "";
                this.SenderEmailNotify = "";
            }
            else
            {
                this.SenderSMSNotify = this.PendingTrans.WUDetails.NotifySMSEmail.MobileNumber;
                this.SenderEmailNotify = this.PendingTrans.WUDetails.NotifySMSEmail.Email;
            }

            // ServiceType takes the response's service name, while ServiceTypeText is "Paying" for
            // bill payments and "Transfer" for every other service.
            this.ServiceType = response.ServiceName;

            if (this.PendingTrans.WUDetails.ServiceType == BankOnlineWesternUnion.ServiceType.BillPayment)
            {
                this.ServiceTypeText = "Paying";
            }
            else
            {
                this.ServiceTypeText = "Transfer";
            }



            // The amount and currency code are joined with a space; for example TransferAmount
            // "100.00" and code "USD" give "100.00 USD". AmountOftransfer becomes "0" when the
            // response has no amount.
            this.SendingAmountText = response.TransferAmount + " " + response.PrincipalCurrency.Code;
            this.AmountOftransfer = response.AmountOfTransfer == null ? "0" : response.AmountOfTransfer.ToString();
            // Every ".00" in the points text is removed, so "1500.00" becomes "1500", and "0.00"
            // becomes "0" and then null. TotalPoints is replaced again from the response further
            // down, so the cleaned value remains only on PendingTrans.
            if(this.PendingTrans.TotalPoints != null && this.PendingTrans.TotalPoints.Contains(".00")){
                this.PendingTrans.TotalPoints= this.PendingTrans.TotalPoints.Replace(".00", "");
            }
            if (this.PendingTrans.TotalPoints=="0"){
                this.PendingTrans.TotalPoints = null;
            }
            this.TotalPoints = this.PendingTrans.TotalPoints;
            // A null fee is shown as "0" with the fee currency. Taxes get no currency suffix and
            // default to "0", while discounts always get the suffix, so a null discount shows as
            // just " USD" when the code is USD.
            if (response.FeeTaxAndDiscount.TransferFees.Fees == null)
            {
                this.SendingFeesText = "0" + " " + response.TransferFeesCurrency.Code;
            }
            else
            {
                this.SendingFeesText = response.FeeTaxAndDiscount.TransferFees.Fees + " " + response.TransferFeesCurrency.Code;
            }
            this.SendingTaxesText = response.FeeTaxAndDiscount.TransferFees.Taxes ?? "0";
            this.SendingDiscountsText = response.FeeTaxAndDiscount.TransferFees.Discounts + " " + response.TransferFeesCurrency.Code;
            this.SendingTotalText = response.TotalAmountToCollectAdjusted + " " + response.TransferFeesCurrency.Code;

            // For money transfers and deposits, WUDetails itself must be a SendMoneyTransfer for
            // this cast to work; its fee, tax and adjusted total values are copied onto the same
            // details object.
            if (this.PendingTrans.WUDetails.ServiceType == BankOnlineWesternUnion.ServiceType.MoneyTransfer 
                            || this.PendingTrans.WUDetails.ServiceType == BankOnlineWesternUnion.ServiceType.DepositService)
            {
                BankOnlineWesternUnion.SendMoneyTransfer sendMoney = (BankOnlineWesternUnion.SendMoneyTransfer)this.PendingTrans.WUDetails;
                
                this.PendingTrans.WUDetails.Fees = sendMoney.FeeTaxAndDiscount.TransferFees.Fees;
                this.PendingTrans.WUDetails.Taxes = sendMoney.FeeTaxAndDiscount.TransferFees.Taxes;
                this.PendingTrans.WUDetails.TotalFees = sendMoney.FeeTaxAndDiscount.TransferFees.Fees + sendMoney.FeeTaxAndDiscount.TransferFees.Taxes;
                this.PendingTrans.WUDetails.TotalAmountToCollect = sendMoney.TotalAmountToCollectAdjusted;

                // When the details carry finalized FT entries, the tracking number ends up hidden.
                if (sendMoney != null && sendMoney.FinalizedFTDetails != null && sendMoney.FinalizedFTDetails.Count > 0)
                {
                    if (isTracknigNumberVisible = true)
                    {
                        isTracknigNumberVisible = false;
                    }
                }
            }

            // Loyalty values come straight from the response, and TotalPoints here replaces the
            // value set from PendingTrans earlier.
            this.PromoCode = response.PromoCode;
            this.Membership = response.Membership;
            this.TotalPoints = response.TotalPoints;
            this.PointsEarned = response.PointsEarned;

            // Builds pickupDisclosures from the '|'-separated footer and puts the regulator lines
            // in front of the Dodd-Frank section. A null or empty footer leaves pickupDisclosures
            // unchanged.
            if (response.ReceiptTextFooter != null)
            {
                if (response.ReceiptTextFooter.Length > 0)
                {
                    string[] split = response.ReceiptTextFooter.Split('|');
                    if (split.Length > 0)
                    {
                        // The first segment containing "dodd-frank" (ignoring case) starts the
                        // bottom part and everything before it is the top. For "A|B|Dodd-Frank
                        // C|D", iBottom is 2, iTop is 1 and bottom is ["Dodd-Frank C","D"]. With
                        // no match, iTop stays 0 and bottom holds only the last segment.
                        int iTop = 0;
                        int iBottom = split.Length - 1;
                        List<string> bottom = new List<string>();

                        for (int i = 0; i < split.Length; i++)
                        {
                            if (split[i].ToLower().Contains("dodd-frank"))
                            {
                                iBottom = i;
                                iTop = i - 1;
                                break;
                            }
                        }

                        for (int i = iBottom; i < split.Length; i++)
                        {
                            bottom.Add(split[i]);
                        }

                        //Add Federal and State regulators to the list at the position after the Ombudsman
                        int iState1 = 0;
                        // Each counter is 1 when its regulator flag is set and 0 otherwise;
                        // together they give how many regulator lines go between the top and the
                        // bottom.
                        int iState2 = 0;
                        int iState3 = 0;
                        int iFederal1 = 0;
                        int iFederal2 = 0;
                        int iFederal3 = 0;
                        if (this.isStateRegulatoryPhoneNumberVisible1 == true) iState1 = 1;
                        if (this.isStateRegulatoryPhoneNumberVisible2 == true) iState2 = 1;
                        if (this.isStateRegulatoryWebSiteVisible == true) iState3 = 1;

                        if (this.isFederalRegulatoryPhoneNumberVisible1 == true) iFederal1 = 1;
                        if (this.isFederalRegulatoryPhoneNumberVisible2 == true) iFederal2 = 1;
                        if (this.isFederalRegulatoryWebSiteVisible == true) iFederal3 = 1;

                        // The array is big enough for both the fixed four-slot regulator blocks
                        // and the counted layout. In the example with all six flags set:
                        // max(1+3+5, 2+2+3+3) = 10. When the match is segment 0, iTop is -1 and no
                        // top segments are copied.
                        this.pickupDisclosures = new string[Math.Max(iTop + iState1 + iState2 + iState3 + 5, (iTop + 1) + bottom.Count + (iState1 + iState2 + iState3) + (iFederal1 + iFederal2 + iFederal3))];

                        // Copies segments 0 to iTop; with no match this is just segment 0.
                        for (int i = 0; i <= iTop; i++)
                        {
                            this.pickupDisclosures[i] = split[i];
                        }

                        // State block, starting right after the top. The name and first phone go
                        // in only when the first state phone flag is on, while slots iTop+3 and
                        // iTop+4 are always written, using the fallback strings when a flag is
                        // off.
                        if (this.isStateRegulatoryPhoneNumberVisible1 == true)
                        {
                            this.pickupDisclosures[iTop + 1] = this.stateRegulatoryName;
                            if (this.IsStateRegulatoryPhoneNumber2Visible == true)
                            {
                                this.pickupDisclosures[iTop + 2] = this.stateRegulatoryPhoneNumber1;
                            }
                            else
                            {
                                this.pickupDisclosures[iTop + 2] = sPhone1;
                            }
                        }

                        if (this.isStateRegulatoryPhoneNumberVisible2 == true)
                        {
                            this.pickupDisclosures[iTop + 3] = this.stateRegulatoryPhoneNumber2;                        }
                        else
                        {
                            this.pickupDisclosures[iTop + 3] = sPhone2;
                        }

                        if (this.isStateRegulatoryWebSiteVisible == true)
                        {
                            this.pickupDisclosures[iTop + 4] = this.stateRegulatoryWebSite;
                        }
                        else
                        {
                            this.pickupDisclosures[iTop + 4] = sWebsite;
                        }

                        // The federal block starts after the counted state lines, so with no state
                        // flags it writes over the same slots the state block just filled.
                        if (this.isFederalRegulatoryPhoneNumberVisible1 == true)
                        {
                            this.pickupDisclosures[iTop + iState1 + iState2 + iState3 + 1] = this.federalRegulatoryName;
                            // When the second federal phone is shown, slot 2 holds the first
                            // federal phone text; otherwise it falls back to sPhone1, which holds
                            // a state number when one exists.
                            if (this.isFederalRegulatoryPhoneNumberVisible2 == true)
                            {
                                if (this.IsFederalRegulatoryPhoneNumber2Visible == true)
                                {
                                    this.pickupDisclosures[iTop + iState1 + iState2 + iState3 + 2] = this.federalRegulatoryPhoneNumber1;
                                }
                                else
                                {
                                    this.pickupDisclosures[iTop + iState1 + iState2 + iState3 + 2] = "";
                                }
                            }
                            else
                            {
                                this.pickupDisclosures[iTop + iState1 + iState2 + iState3 + 2] = sPhone1;
                            }
                        }

                        if (this.isFederalRegulatoryPhoneNumberVisible2 == true)
                        {
                            this.pickupDisclosures[iTop + iState1 + iState2 + iState3 + 3] = this.federalRegulatoryPhoneNumber2;
                        }
                        else
                        {
                            this.pickupDisclosures[iTop + iState1 + iState2 + iState3 + 3] = sPhone2;
                        }

                        if (this.isFederalRegulatoryWebSiteVisible == true)
                        {
                            this.pickupDisclosures[iTop + iState1 + iState2 + iState3 + 4] = this.federalRegulatoryWebSite;
                        }
                        else
                        {
                            this.pickupDisclosures[iTop + iState1 + iState2 + iState3 + 4] = sWebsite;
                        }

                        //Add remaining until Dodd-Frank
                        int iPos = iTop + 1 + iState1 + iState2 + iState3 + iFederal1 + iFederal2 + iFederal3;
                        foreach (string b in bottom)
                        {
                            this.pickupDisclosures[iPos] = b;
                            iPos++;
                        }
                    }
                }
            }

            // Compared against receivingAmountText, which this method never assigns; it holds
            // whatever the ReceivingAmountText setter last stored.
            if (this.sendingAmountText == this.receivingAmountText)
            {
                this.IsExchangeRateVisible = false;
            }
            else
            {
                this.IsExchangeRateVisible = true;
            }
            this.ExchangeRate = "";
            // Final section visibility: the what's-next and test question stacks show only for
            // money transfers and bill payments. Other services also hide the exchange rate stack,
            // overriding what FillinDodFrank set.
            if ((BankOnlineWesternUnion.ServiceType.MoneyTransfer == this.PendingTrans.WUDetails.ServiceType)
                || (BankOnlineWesternUnion.ServiceType.BillPayment == this.PendingTrans.WUDetails.ServiceType))
            {
                isWhatsNextStackVisible = true;
                isTestQuestionStackVisible = true;
            }
            else
            {
                isWhatsNextStackVisible = false;
                isTestQuestionStackVisible = false;
                isExchangeRateStackVisible = false;
            }

            // Clears every regulator flag and text now that the footer is built, so a later call
            // starts without this response's regulator state. As a result the regulator visibility
            // getters read false after the method returns.
            this.isStateRegulatoryPhoneNumberVisible1 = false;
            this.isStateRegulatoryPhoneNumberVisible2 = false;
            this.isStateRegulatoryWebSiteVisible = false;
            this.isFederalRegulatoryPhoneNumberVisible1 = false;
            this.isFederalRegulatoryPhoneNumberVisible2 = false;
            this.isFederalRegulatoryWebSiteVisible = false;

            this.StateRegulatoryName = "";
            this.StateRegulatoryPhoneNumber1 = "";
            this.StateRegulatoryPhoneNumber2 = "";
            this.StateRegulatoryWebSite = "";
            this.FederalRegulatoryName = "";
            this.FederalRegulatoryPhoneNumber1 = "";
            this.FederalRegulatoryPhoneNumber2 = "";
            this.FederalRegulatoryWebSite = "";
        }

        /// <summary>
        /// Decides the domestic flag and the Dodd-Frank sections from the first
        /// DoddFrankDisclosureDetails entry only. Bill payments always count as non-domestic, and a
        /// null or empty details list counts as non-domestic and hides the Dodd-Frank and exchange
        /// rate stacks.
        /// </summary>
        private void FillinDodFrank(BankOnlineWesternUnion.SendMoneyTransfer sendMoney, decimal amountOftransfer)
        {

            string title = string.Empty;
            // Check for Domestic or Non-Domestic Discolsures from the MTR Service
            if (this.PendingTrans != null && this.PendingTrans.WUDetails.ServiceType == BankOnlineWesternUnion.ServiceType.BillPayment)
            {
                bIsDomestic = false;
            }
            else if (sendMoney != null && sendMoney.DoddFrankDisclosureDetails != null &&
                        (sendMoney.DoddFrankDisclosureDetails.Count > 0 &&
            (sendMoney.DoddFrankDisclosureDetails[0].Type == BankOnlineWesternUnion.DoddFrankDisclosureType.Domestic || sendMoney.DoddFrankDisclosureDetails[0].Type == BankOnlineWesternUnion.DoddFrankDisclosureType.DomesticConsumer)))
            {
                bIsDomestic = true;
            }
            else bIsDomestic = false;

            // Only Domestic, DomesticConsumer and NonDomestic types fill data. Domestic types
            // store the entry's Disclosures as DoddFrankData, and NonDomestic stores both the
            // agreement and the disclosures.
            if (sendMoney != null && sendMoney.DoddFrankDisclosureDetails != null &&
            (sendMoney.DoddFrankDisclosureDetails.Count > 0 &&
            (sendMoney.DoddFrankDisclosureDetails[0].Type == BankOnlineWesternUnion.DoddFrankDisclosureType.Domestic ||
             sendMoney.DoddFrankDisclosureDetails[0].Type == BankOnlineWesternUnion.DoddFrankDisclosureType.DomesticConsumer ||
             sendMoney.DoddFrankDisclosureDetails[0].Type == BankOnlineWesternUnion.DoddFrankDisclosureType.NonDomestic)))
            {
                switch (sendMoney.DoddFrankDisclosureDetails[0].Type)
                {
                    case BankOnlineWesternUnion.DoddFrankDisclosureType.Domestic:
                        title = "US Domestic Lending Agreement";
                        this.DoddFrankData = sendMoney.DoddFrankDisclosureDetails[0].Disclosures;
                        break;
                    case BankOnlineWesternUnion.DoddFrankDisclosureType.DomesticConsumer:
                        title = "US Consumer Domestic Lending Agreement";
                        this.DoddFrankData = sendMoney.DoddFrankDisclosureDetails[0].Disclosures;
                        break;
                    case BankOnlineWesternUnion.DoddFrankDisclosureType.NonDomestic:
                        title = "Non-US Domestic Lending Agreement";
                        this.NonDomesticCurrencyDisclosureDetails = sendMoney.DoddFrankDisclosureDetails[0].NonDomesticAgreement;
                        this.NonDomesticDodd = sendMoney.DoddFrankDisclosureDetails[0].Disclosures;
                        break;
                    default:
                        break;

                }

                // Amount substitution in the intro lines happens only when the transfer is
                // eligible ("Y"). It reads indexes 0 to 3, so a non-empty intro array with fewer
                // than four lines throws IndexOutOfRangeException.
                if (sendMoney.ReceiveNowPayLaterEligible != null && sendMoney.ReceiveNowPayLaterEligible == "Y")
                {
                    if (sendMoney.DoddFrankDisclosureDetails[0].DisclosuresIntro.Length > 0)
                    {
                        string[] arrDisclosureIntros = sendMoney.DoddFrankDisclosureDetails[0].DisclosuresIntro;


                        string sToken1 = "{0}";
                        string sToken2 = "$<DEBIT FUNDING AMOUNT + TAXES>";
                        // Both amounts are formatted with en-US culture, spaces are removed and "
                        // USD" is added. sReceive1 uses the amount passed in (0 when the response
                        // had none), and sReceive2 uses the adjusted total to collect.
                        string sReceive1 = Format((decimal) amountOftransfer, new CultureInfo("en-US"))
                              .Replace(" ", "")+ " USD";
                        string sReceive2 = Format((decimal)(sendMoney.TotalAmountToCollectAdjusted), new CultureInfo("en-US"))
                            .Replace(" ", "") + " USD";
                        // Each of the first three intro lines gets the same three replacements:
                        // the "{0}" placeholder becomes the transfer amount, and two fixed
                        // phone-number tokens become the numbers declared next to them.
                        string sNewTitle1 = sendMoney.DoddFrankDisclosureDetails[0].DisclosuresIntro[0];
                        // Modification for correct US mobile phone number;
                        string sToken200 = "1-212-798-2193";
                        string sReceive200 = "800-555-0100";

                        string sToken2000 = "800-325-6000";
                        string sReceive2000 = "800-555-0101";

                        if (sNewTitle1.Contains(sToken1))
                        {
                            sNewTitle1 = sNewTitle1.Replace(sToken1, sReceive1);
                        }

                        if (sNewTitle1.Contains(sToken200))
                        {
                            sNewTitle1 = sNewTitle1.Replace(sToken200, sReceive200);
                        }

                        if (sNewTitle1.Contains(sToken2000))
                        {
                            sNewTitle1 = sNewTitle1.Replace(sToken2000, sReceive2000);
                        }
                        arrDisclosureIntros[0] = sNewTitle1;

                        string sNewTitle2 = sendMoney.DoddFrankDisclosureDetails[0].DisclosuresIntro[1];
                        if (sNewTitle2.Contains(sToken1))
                        {
                            sNewTitle2 = sNewTitle2.Replace(sToken1, sReceive1);
                        }
                        if (sNewTitle2.Contains(sToken200))
                        {
                            sNewTitle2 = sNewTitle2.Replace(sToken200, sReceive200);
                        }

                        if (sNewTitle2.Contains(sToken2000))
                        {
                            sNewTitle2 = sNewTitle2.Replace(sToken2000, sReceive2000);
                        }
                        arrDisclosureIntros[1] = sNewTitle2;

                        string sNewTitle3 = sendMoney.DoddFrankDisclosureDetails[0].DisclosuresIntro[2];
                        if (sNewTitle3.Contains(sToken1))
                        {
                            sNewTitle3 = sNewTitle3.Replace(sToken1, sReceive1);
                        }
                        if (sNewTitle3.Contains(sToken200))
                        {
                            sNewTitle3 = sNewTitle3.Replace(sToken200, sReceive200);
                        }

                        if (sNewTitle3.Contains(sToken2000))
                        {
                            sNewTitle3 = sNewTitle3.Replace(sToken2000, sReceive2000);
                        }
                        arrDisclosureIntros[2] = sNewTitle3;

                        // The fourth line has two amount placeholders: the plain debit funding
                        // token gets the transfer amount and the "+ TAXES" token gets the total.
                        // The plain token ends in ">" right after AMOUNT, so it never matches
                        // inside the longer token.
                        string sNewTitle4 = sendMoney.DoddFrankDisclosureDetails[0].DisclosuresIntro[3];
                        if (sNewTitle4.Contains("$<DEBIT FUNDING AMOUNT>"))
                        {
                            sNewTitle4 = sNewTitle4.Replace("$<DEBIT FUNDING AMOUNT>", sReceive1);
                        }
                        if (sNewTitle4.Contains(sToken2))
                        {
                            sNewTitle4 = sNewTitle4.Replace(sToken2, sReceive2);
                        }
                        if (sNewTitle4.Contains(sToken200))
                        {
                            sNewTitle4 = sNewTitle4.Replace(sToken200, sReceive200);
                        }

                        if (sNewTitle4.Contains(sToken2000))
                        {
                            sNewTitle4 = sNewTitle4.Replace(sToken2000, sReceive2000);
                        }
                        arrDisclosureIntros[3] = sNewTitle4;
                        // The edited array is assigned back, so the intro lines on the response
                        // entry carry the substituted text.
                        sendMoney.DoddFrankDisclosureDetails[0].DisclosuresIntro = arrDisclosureIntros;
                    }
                }
                
                
                // doddFrankDisclosure gets a ToArray copy of the intro lines, taken after any
                // substitution above. The Dodd-Frank, exchange rate and dispute stacks are then
                // shown.
                this.isDisputeDisclosureStackVisible = true;
                this.doddFrankDisclosure = sendMoney.DoddFrankDisclosureDetails[0].DisclosuresIntro.ToArray();
                this.IsDoddFrankDisclosuresStackVisible = true;
                this.IsExchangeRateStackVisible = true;

            }
            else
            {
                this.IsDoddFrankDisclosuresStackVisible = false;
                this.IsExchangeRateStackVisible = false;
            }

            // Exactly one of the domestic and non-domestic stacks is visible after each call,
            // chosen only by bIsDomestic.
            if (bIsDomestic == true)
            {
                this.IsDomesticDisclosureStackVisible = true;
                this.IsNonDomesticCurrencyDisclosureStackVisible = false;
            }
            else
            {
                this.IsDomesticDisclosureStackVisible = false;
                this.IsNonDomesticCurrencyDisclosureStackVisible = true;
            }
        }

        /// <summary>
        /// async void handler, so exceptions after the first await reach the UI context and not the
        /// caller. It does nothing without a pending transaction and account, then builds a receipt
        /// transaction in one of two ways depending on the online-proof dialog.
        /// </summary>
        public async void ReceiveOnLineTap_Tapped(object sender, EventArgs e)
        {

            if (PendingTrans == null || PendingTrans.Account == null)
                return;
            WUPendingTransaction transaction = null;

            // When the dialog returns true, the service type comes from the ExpressPayBarcode. For
            // a type other than the three cases, transaction stays null and the
            // RawResponseDataType assignment below throws NullReferenceException.
            if (await DialogService.OnlineProof())
            {
                var navigationParams = new NavigationParameters();
                switch (WesternUnionHelpers.GetServiceType(PendingTrans.ExpressPayBarcode))
                {
                    case BankOnlineWesternUnion.ServiceType.MoneyTransfer:
                        transaction = WesternUnionHelpers.MoveToPendingTransactionForOneClick(PendingTrans, WUConstants.WU_PendingEStatementSendMoney, WUStatusConstants.MoneyTransferConfirm, EnumWUTransactionButton.ConfirmAndContinue, PendingTrans.Profile, false);
                        // Only money transfers also publish the transaction number on the static
                        // SendMoneyTransferViewModel.TransactionNumber.
                        SendMoneyTransferViewModel.TransactionNumber = PendingTrans.WUDetails.TransactionNumber;
                        navigationParams.Add("TransactionNumber", PendingTrans.WUDetails.TransactionNumber);
                        break;
                    case BankOnlineWesternUnion.ServiceType.BillPayment:
                        transaction = WesternUnionHelpers.MoveToPendingTransactionForOneClick(PendingTrans, WUConstants.WU_PendingEStatementSendMoney, WUStatusConstants.BillPaymentConfirm, EnumWUTransactionButton.ConfirmAndContinue, PendingTrans.Profile, false);
                        navigationParams.Add("TransactionNumber", PendingTrans.WUDetails.TransactionNumber);
                        break;
                    case BankOnlineWesternUnion.ServiceType.DepositService:
                        transaction = WesternUnionHelpers.MoveToPendingTransactionForOneClick(PendingTrans, WUConstants.WU_PendingEStatementSendMoney, WUStatusConstants.DepositServiceConfirm, EnumWUTransactionButton.ConfirmAndContinue, PendingTrans.Profile, false);
                        navigationParams.Add("TransactionNumber", PendingTrans.WUDetails.TransactionNumber);
                        break;
                }
                // The details are stored as the UTF-8 text of their serialized bytes. The channel
                // is chosen from the new transaction's service type, and anything other than bill
                // payment or deposit counts as a money transfer.
                transaction.RawResponseDataType = WUConstants.WU_RESPONSEDATA_TYPE_SENDMONEYDETAILS_PENDING;
                transaction.RawResponseData =
                   System.Text.Encoding.UTF8.GetString(SerializeToByteArray(transaction.WUDetails));
                transaction.TransactionChannel =
                 transaction.WUDetails.ServiceType == BankOnlineWesternUnion.ServiceType.BillPayment ? WUCILRctChannel.ReceiveBillPayment :
                 transaction.WUDetails.ServiceType == BankOnlineWesternUnion.ServiceType.DepositService ? WUCILRctChannel.ReceiveDepositService :
                 WUCILRctChannel.ReceiveMoneyTransfer;

                // The new HistoryParameters is replaced at once by the helper's result; that
                // result's dictionary is what NavigateAsync receives.
                HistoryParameters odp = new HistoryParameters();
                odp = NavigationHelper.LoadHistoryMessageNavigationScreenGraph("ReceiveTransactionPrintNextViewMDViewService", "REQUEST RECEIPT", "", true);

                // These parameters go only to the ReceiveTransactionPrint constructed on the main
                // thread; the navigation call below passes odp's dictionary instead.
                navigationParams.Add("isWesternUnion", true);
                navigationParams.Add("ButtonText", "REQUEST RECEIPT");
                navigationParams.Add("PendingEStatement", transaction);
                navigationParams.Add("title", "SEND MONEY");

                // Records an analytics entry for viewing the online receipt before navigating.
                var logParam = PageUtilities.GetNavigationParaForD2CAnalytics("SEND MONEY", "SEND MONEY", "ONLINE PROOF - VIEW", "VIEW ONLINE RECEIPT", "", "", "");
                logParam.Add("Page", "ONLINE PROOF - VIEW");
                logParam.Add("hasOption", "YES");
                logParam.Add("optionType", "VIEW ONLINE RECEIPT");
                PageUtilities.SaveInLogFiles(logParam);

                // Clears the busy state before the page is built and navigation starts.
                IsBusy = false;
                // The try only covers queuing the lambda; it runs later on the main thread, so
                // exceptions inside it are not caught here.
                try
                {
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        var pg = new ReceiveTransactionPrint(navigationParams);
                        PageUtilities.StubProcessingDelay();
                    });
                }
                catch (Exception ex)
                {
                }
                // Navigates by page name with the history dictionary from odp, passing false and
                // true for the two remaining options.
                await _dataModel.Services.NavigationService.NavigateAsync(nameof(ReceiveTransactionPrint), odp.NavigationDictionary(), false, true);
            }
            else
            {
                // Print path: the service type comes from WUDetails, and any service other than
                // money transfer or bill payment is treated as a deposit.
                var navigationParams = new NavigationParameters();
                if (PendingTrans.WUDetails.ServiceType == BankOnlineWesternUnion.ServiceType.MoneyTransfer)
                {
                    transaction = WesternUnionHelpers.MovePendingToPrintTransaction(PendingTrans, WUStatusConstants.MoneyTransferConfirm, EnumWUTransactionButton.ConfirmAndContinue, PendingTrans.Profile, false);
                    SendMoneyTransferViewModel.TransactionNumber = PendingTrans.WUDetails.TransactionNumber;
                    // Each '*' in the sort key and reference is changed to '+'; a null value for
                    // either makes Replace throw.
                    transaction.WUDetails.SortKeyTransaction = transaction.WUDetails.SortKeyTransaction.Replace("*", "+");
                    transaction.WUDetails.JdeTranReference = transaction.WUDetails.JdeTranReference.Replace("*", "+");
                    navigationParams.Add("TransactionNumber", PendingTrans.WUDetails.TransactionNumber);
                }
                else if (PendingTrans.WUDetails.ServiceType == BankOnlineWesternUnion.ServiceType.BillPayment)
                {
                    transaction = WesternUnionHelpers.MovePendingToPrintTransaction(PendingTrans, WUStatusConstants.BillPaymentConfirm, EnumWUTransactionButton.ConfirmAndContinue, PendingTrans.Profile, false);
                    transaction.WUDetails.SortKeyTransaction = transaction.WUDetails.SortKeyTransaction.Replace("*", "+");
                    transaction.WUDetails.JdeTranReference = transaction.WUDetails.JdeTranReference.Replace("*", "+");
                    navigationParams.Add("TransactionNumber", PendingTrans.WUDetails.TransactionNumber);
                }
                else
                {
                    transaction = WesternUnionHelpers.MovePendingToPrintTransaction(PendingTrans, WUStatusConstants.DepositServiceConfirm, EnumWUTransactionButton.ConfirmAndContinue, PendingTrans.Profile, false);
                    transaction.WUDetails.SortKeyTransaction = transaction.WUDetails.SortKeyTransaction.Replace("*", "+");
                    transaction.WUDetails.JdeTranReference = transaction.WUDetails.JdeTranReference.Replace("*", "+");
                    navigationParams.Add("TransactionNumber", PendingTrans.WUDetails.TransactionNumber);
                }
                // Same raw-data, channel, logging and navigation steps as the online-proof branch,
                // now applied to the print transaction.
                transaction.RawResponseDataType = WUConstants.WU_RESPONSEDATA_TYPE_SENDMONEYDETAILS_PENDING;
                transaction.RawResponseData =
                   System.Text.Encoding.UTF8.GetString(SerializeToByteArray(transaction.WUDetails));
                transaction.TransactionChannel =
                 transaction.WUDetails.ServiceType == BankOnlineWesternUnion.ServiceType.BillPayment ? WUCILRctChannel.ReceiveBillPayment :
                 transaction.WUDetails.ServiceType == BankOnlineWesternUnion.ServiceType.DepositService ? WUCILRctChannel.ReceiveDepositService :
                 WUCILRctChannel.ReceiveMoneyTransfer;

                HistoryParameters odp = new HistoryParameters();
                odp = NavigationHelper.LoadHistoryMessageNavigationScreenGraph("ReceiveTransactionPrintNextViewMDViewService", "REQUEST RECEIPT", "", true);

                navigationParams.Add("isWesternUnion", true);
                navigationParams.Add("ButtonText", "REQUEST RECEIPT");
                navigationParams.Add("PendingEStatement", transaction);
                navigationParams.Add("title", "SEND MONEY");

                var logParam = PageUtilities.GetNavigationParaForD2CAnalytics("SEND MONEY", "SEND MONEY", "ONLINE PROOF - VIEW", "VIEW ONLINE RECEIPT", "", "", "");
                logParam.Add("Page", "ONLINE PROOF - VIEW");
                logParam.Add("hasOption", "YES");
                logParam.Add("optionType", "VIEW ONLINE RECEIPT");
                PageUtilities.SaveInLogFiles(logParam);

                IsBusy = false;
                try
                {
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        var pg = new ReceiveTransactionPrint(navigationParams);
                        PageUtilities.StubProcessingDelay();
                    });
                }
                catch (Exception ex)
                {
                }
                await _dataModel.Services.NavigationService.NavigateAsync(nameof(ReceiveTransactionPrint), odp.NavigationDictionary(), false, true);
            }
        }

        /// <summary>
        /// HandleToolbarClickBackward is always run on the main thread. From a background thread
        /// the call is dispatched and this method returns without waiting for it to finish.
        /// </summary>
        public override async void Toolbar_Clicked(object sender, EventArgs e)
        {
            if (MainThread.IsMainThread == false)
            {
                Application.Current.Dispatcher.BeginInvokeOnMainThread(async () =>
                {
                    await HandleToolbarClickBackward(sender, e);
                });
            }
            else
            {
                await HandleToolbarClickBackward(sender, e);
            }
        }
    }
}
