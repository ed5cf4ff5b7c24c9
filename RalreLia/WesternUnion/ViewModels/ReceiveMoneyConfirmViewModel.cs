/*
 * Holds the text of a receive-money transaction for a confirmation screen: tracking number, date,
 * receiver, account, sender, both amounts and the personal message. Callers fill each value
 * through a write-only setter that stores it in a private string field. All values stay as
 * ready-made display strings, and no parsing or formatting happens here. Navigation comes in
 * through the constructor and is handed to BaseWesternUnionViewModel.
 */
using System;
using System.Runtime.CompilerServices;
using RalreLia.Controls;
using RalreLia.Methods;
using RalreLia.WesternUnion.Views;
using Xamarin.Forms;


namespace RalreLia.WesternUnion.ViewModels
{
    public class ReceiveMoneyConfirmViewModel : BaseWesternUnionViewModel
    {
        private WUPendingReceiveTransaction pendingTrans;
        private string trackingNumber;
        private string transactionDate;
        private string receiverName;
        private string receiverAddress;
        private string account;
        private string senderName;
        private string senderCityStateZip;
        /// <summary>
        /// Amounts are kept as display text, so no arithmetic or currency conversion happens in
        /// this class; callers pass strings that are already formatted.
        /// </summary>
        private string sendingAmountText;
        private string receivingAmountText;
        private string personalMessageText;

        /// <summary>
        /// Passes the INavigation on to the base view model unchanged. It sets no field here, so
        /// each string field stays null until its setter is called.
        /// </summary>
        public ReceiveMoneyConfirmViewModel(INavigation nav) : base(nav)
        {
        }

        public string TrackingNumber
        {
            set => trackingNumber = value;
        }

        public string TransactionDate
        {
            set => transactionDate = value;
        }

        public string ReceiverName
        {
            set => receiverName = value;
        }

        public string ReceiverAddress
        {
            set => receiverAddress = value;
        }

        public string Account
        {
            set => account = value;
        }

      

        public string SenderName
        {
            set => senderName = value;
        }

        /// <summary>
        /// City, state and ZIP arrive as a single combined string rather than three separate
        /// fields.
        /// </summary>
        public string SenderCityStateZip
        {
            set => senderCityStateZip = value;
        }

        public string SendingAmountText
        {
            set => sendingAmountText = value;
        }

        public string ReceivingAmountText
        {
            set => receivingAmountText = value;
        }

        public string PersonalMessageText
        {
            set => personalMessageText = value;
        }

        public bool IsPersonalMessageStackVisible { get; }

        public override async void Toolbar_Clicked(object sender, EventArgs e)
        {
        }
    }
}
