/*
 * Shows a confirmation dialog that cancels one bill payment. The two-argument constructor stores
 * the selected payment and the message, and wires the OK and NO buttons. OK shows a busy state and
 * sends a cancel request for the payment's id through the shared PaymentService instance. It also
 * subscribes to that service's Message and OnApiGeneralError events. A response goes through
 * UpdateConfirmation, which on the main thread either shows a retry text or broadcasts
 * OnDialogAccepted and closes. NO closes the dialog at once and broadcasts OnDialogCanceled.
 */
using System;
using System.Collections.Generic;

using RalreLia.Services;

using Xamarin.Forms;
using RalreLia.Resources.Controls;
using RalreLia.Controls;
using RalreLia.Helpers;
using Bank.Online.Payments;

using RalreLia.Utilities;
using FFImageLoading.Helpers;

namespace RalreLia.BillPay
{
    public partial class BillPayCancelDialogPage : SytadorDialogPage
    {
        public BillPayCancelDialogPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OnItemSelected must be set before OK is tapped, since Handle_Tapped reads its PaymentId;
        /// the parameterless constructor above leaves it unset and wires no buttons.
        /// </summary>
        public BillPayCancelDialogPage(string sMessage, BillPaymentsModel _listItemSelected)
        {
            InitializeComponent();
            OnItemSelected = _listItemSelected;
            Message = sMessage;
            OKButton.Clicked += Handle_Tapped;
            NOButton.Clicked += CancelHandle_Tapped;
        }

        public void Handle_Tapped(object sender, EventArgs e)
        {
            MessageText.Text = "Cancelling, please wait...";
            DialogBox.IsBusy = true;


            var serviceWorker = PaymentService.Instance;

            serviceWorker.Cancel(new PaymentCancelRequest()
            {
                Id = OnItemSelected.PaymentId,
            });

            serviceWorker.Message += (message, response) =>
            {
                UpdateConfirmation(message, response);
            };

            serviceWorker.OnApiGeneralError += (message, response) =>
            {
                MessageText.Text = message.ErrorMessage;
                DialogBox.IsBusy = false;
            };



        }
        public void CancelHandle_Tapped(object sender, EventArgs e)
        {
            CloseDialog(0);
            MessagingCenter.Send<string>(string.Empty, "OnDialogCanceled");
        }

        internal void UpdateConfirmation(Api<PaymentCancelResponse> message, PaymentCancelResponse response)
        {

            // Only this block is marshalled to the main thread; the analytics call below runs at
            // once on the calling thread without waiting for it.
            Device.BeginInvokeOnMainThread(async () =>
            {
                DialogBox.IsBusy = false;
                if (!response.Success)
                {
                    MessageText.Text = "Please try again later!";
                    return;
                }
                MessagingCenter.Send<string>(string.Empty, "OnDialogAccepted");
                CloseDialog(0);

            });



            Analytics.Instance.Track("finished Payment Cancel", new Dictionary<string, string>
                {
                    {  "Status", "Success" },
                    {  "TransactionId", response.PaymentId.ToString() },
                    {  "RequestContext", JsonUtility.Serialize(response.RequestContext) },
                    {  "ResultStatus", response.ResultStatus.ToString() },
                });
        }
    }
}
