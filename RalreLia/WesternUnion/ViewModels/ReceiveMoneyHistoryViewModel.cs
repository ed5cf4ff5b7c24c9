/*
 * Holds the text of a past receive-money transaction for a history screen, grouped into private
 * fields and public setters. Callers store the tracking number, date, receiver, account, sender,
 * both amounts and the personal message through write-only setters. Each setter copies its string
 * into the matching private field. Navigation is handed unchanged to BaseWesternUnionViewModel.
 */
using RalreLia.WesternUnion.Views;
using Xamarin.Forms;


namespace RalreLia.WesternUnion.ViewModels
{
    public class ReceiveMoneyHistoryViewModel : BaseWesternUnionViewModel
    {
        #region Private Properties

        private string trackingNumber;
        private string transactionDate;
        private string receiverName;
        private string receiverAddress;
        private string account;
        private string senderName;
        private string senderCityStateZip;
        /// <summary>
        /// The amounts are display strings, not numbers, so any formatting or currency symbols must
        /// be applied before they are set.
        /// </summary>
        private string sendingAmountText;
        private string receivingAmountText;
        private string personalMessageText;
        private WUPendingReceiveTransaction pendingTrans;

        #endregion

        /// <summary>
        /// Forwards the navigation object to the base view model; every string field stays null
        /// until its setter is called.
        /// </summary>
        public ReceiveMoneyHistoryViewModel(INavigation nav) : base(nav)
        {
        }

        #region Public Properties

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
        /// City, state and ZIP arrive as one combined string instead of three separate values.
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

        #endregion
    }
}
