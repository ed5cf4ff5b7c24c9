/*
 * Backs the review step of a money transfer: it receives the transfer from navigation, fills
 * display fields for the recipient and sending account, and submits the payment when the send
 * command runs. OnNavigatedTo must run first, because it stores the transfer in _payment, which
 * both loading and sending use. ProcessPaymentAsync sends that transfer through
 * CallOrDefaultAsync, which turns any thrown exception into a null result. Each outcome takes its
 * own path: no response leads to a generic failure popup, a response carrying anomalies leads to a
 * popup chosen from the anomaly detail, and a clean response leads to the success page.
 */
using Core.Consumer.P2P;
using Core.Consumer.P2P.Payments;
using Prism.Navigation;
using System;
using Core.Consumer.Messages;
using System.Linq;
using Xamarin.Forms;
using Core.Common.Contracts;
using System.Threading.Tasks;
using RalreLia.SendMoney.Models;
using Xamarin.CommunityToolkit.ObjectModel;
using Core.Consumer.P2P.Notifications;
using RalreLia.Settings;
using RalreLia.Services.Navigations;
using RalreLia.Views.Accounts.Shared;
using RalreLia.AccountServices;

namespace RalreLia.SendMoney.ViewModels
{
    public partial class SendMoneyReviewViewModel : RalreLia.ViewModels.ViewModelBase
    {
        string _contactName;
        string _contactPhone;
        string _contactEmail;
        bool _isMethodPhone;
        string _accountNumber;
        string _amountToSend;
        string _sendOnDate;
        string _deliverOnDate;
        string _noteToRecipient;
        bool _isPhoneVisible;
        bool _isEmailVisible;
        string _sendButtonText;
        string _sendStatusText;
        string p2POverviewFooterText;

        readonly Xamarin.CommunityToolkit.ObjectModel.AsyncCommand cancelCommand;
        readonly Xamarin.CommunityToolkit.ObjectModel.AsyncCommand sendPaymentCommand;

        /// <summary>
        /// Title shared by every error popup in this view model; the next two constants are the
        /// fallback message and button label used when no specific anomaly text matches.
        /// </summary>
        private const string p2P_TRANSACTION_ANOMALY_DIALOG_TITLE = "Info.";
        private const string p2P_TRANSACTION_FAILURE_DIALOG_MESSAGE = "We're sorry but it seems an unexpected transaction problem had occurred. Please verify the product availability and process it again.";
        private const string p2P_TRANSACTION_FAILURE_MESSAGE_DIALOG_BUTTON = "Try again later";
        /// <summary>
        /// Starts as the transfer's AdditionalIdentification and becomes "None" when that value is
        /// null or empty.
        /// </summary>
        string additionalIdentification;
        AccountServicesClient client = null;
        SendMoneyClient sendMoneyClient = null;

        public string ContactName { set => _contactName = value; }
        public string ContactPhone { set => _contactPhone = value; }
        public string ContactEmail { set => _contactEmail = value; }
        public bool IsMethodPhone { set => _isMethodPhone = value; }
        public string AccountNumber { set => _accountNumber = value; }
        public string AmountToSend { set => _amountToSend = value; }
        public string SendOnDate { set => _sendOnDate = value; }
        public string DeliverOnDate { set => _deliverOnDate = value; }
        public string NoteToRecipient { set => _noteToRecipient = value; }
        public bool IsPhoneVisible { set => _isPhoneVisible = value; }
        public bool IsEmailVisible { set => _isEmailVisible = value; }
        public string SendButtonText { set => _sendButtonText = value; }
        public string SendStatusText { set => _sendStatusText = value; }

        public AsyncCommand CancelCommand => cancelCommand;
        public AsyncCommand SendPaymentCommand => sendPaymentCommand;

        public string P2POverviewFooterText
        {
            set => p2POverviewFooterText = value;
        }



        /// <summary>
        /// The transfer received from the previous page; ProcessPaymentAsync submits it and then
        /// passes it on to the success page.
        /// </summary>
        SendMoneyData _payment;
        public SendMoneyReviewViewModel(INavigationService navigationService)
            : base(navigationService)
        {
            Title = $"Review";


            // Cancelling returns to the root of the navigation stack rather than one page back, so
            // the whole send flow is left.
            cancelCommand = new Xamarin.CommunityToolkit.ObjectModel.AsyncCommand(async () =>
            {
                await NavigationService.GoBackToRootAsync();
            });
            sendPaymentCommand = new Xamarin.CommunityToolkit.ObjectModel.AsyncCommand(ProcessPaymentAsync);

        }

        /// <summary>
        /// The transfer must be passed under the key "sendMoneyTransfer"; when it is null, no
        /// display fields are loaded and _payment stays null.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);


            _payment = parameters.GetValue<SendMoneyData>("sendMoneyTransfer");
            if (_payment != null)
            {
                LoadContactData(_payment);
            }


        }

        /// <summary>
        /// Copies the transfer into the display fields and then sets the step-1 button and status
        /// text.
        /// </summary>
        public void LoadContactData(SendMoneyData sendMoneyData)
        {

            P2POverviewFooterText = sendMoneyData.PurposeOfPayment;
            additionalIdentification = sendMoneyData.AdditionalIdentification;

            // Null name parts become empty text in the interpolation, so FirstName "Ana" with a
            // null LastName gives "Ana " with a trailing space.
            ContactName = $"{sendMoneyData.Receiver.FirstName} {sendMoneyData.Receiver.LastName}";
            ContactPhone = sendMoneyData.ReceiverPhone;
            ContactEmail = sendMoneyData.ReceiverEmail;


            // An empty phone hides the phone row and blanks the field. Visibility is only ever set
            // to false here, never back to true.
            if (string.IsNullOrEmpty(sendMoneyData.ReceiverPhone))
            {
                IsPhoneVisible = false;
                ContactPhone = "";
            }
            else
            {
                // The formatter's output replaces the raw number only when it is non-empty, so the
                // unformatted ReceiverPhone is kept if formatting yields nothing.
                var contactLikeDetails = IPhoneFormat.PhoneFormat(sendMoneyData.ReceiverPhone, true);
                if (!string.IsNullOrEmpty(contactLikeDetails))
                    ContactPhone = contactLikeDetails;
            }
            // Email gets the same hide-and-blank handling as phone, but a present address is shown
            // as given with no formatting.
            if (string.IsNullOrEmpty(sendMoneyData.ReceiverEmail))
            {
                IsEmailVisible = false;
                ContactEmail = "";
            }

            AccountNumber = sendMoneyData.OriginatorAccountNumber;
            if (string.IsNullOrEmpty(additionalIdentification))
            {
                additionalIdentification = "None";
            }

            UpdateSendButtonText(1);
        }

        /// <summary>
        /// IsBusy is reset on each path: here for a null response and a success, and inside
        /// DisplayErrorNegativeFlow for anomalies.
        /// </summary>
        async Task ProcessPaymentAsync()
        {

            IsBusy = true;

            // Any exception from the client call is caught and becomes null, so a network fault
            // and an empty reply both lead to the generic failure popup.
            var response = await CallOrDefaultAsync(() => sendMoneyClient.SendMoneyToClient(_payment));


            if (
                response == null)
            {
                IsBusy = false;

                DisplayErrorCompletePayment();
            }

            else
            {
                // A non-empty Anomalies array means the service answered but rejected the
                // transfer, even though a response object came back.
                if (response.Anomalies.Length > 0)
                {
                    DisplayErrorNegativeFlow(response);
                }
                else
                {
                    IsBusy = false;
                    // Step 2 switches the button text to the sent wording before leaving for the
                    // success page.
                    UpdateSendButtonText(2);

                    // The success page receives both the service response and the original
                    // transfer, under the keys "payment" and "SendMoneyData".
                    var parametersSuccess = new NavigationParameters
                       {
                            {"payment", response},
                           {"SendMoneyData", _payment }
                       };
                    await NavigationService.NavigateAsync(nameof(SendMoneySuccessPage), parametersSuccess, false, true);
                }

            }

        }

        /// <summary>
        /// Wraps an async call so that failures are only written to debug output and the caller
        /// gets default(T), which is null for reference types, instead of an exception.
        /// </summary>
        async Task<T> CallOrDefaultAsync<T>(Func<Task<T>> call)
        {
            try
            {
                return await call();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex);
                return default(T);
            }
        }

        /// <summary>
        /// Step 1 sets both the button and status text; any other value changes only the button
        /// text and leaves the status as it was.
        /// </summary>
        void UpdateSendButtonText(int step)
        {
            if (step == 1)
            {
                SendButtonText = "Sending money to";
                SendStatusText = ValidationResources.P2P_SENDING_MONEY;
            }
            else
            {
                SendButtonText = "Money Sent Successfully to";
            }
        }

        /// <summary>
        /// Leaves the flow first, then shows a popup chosen by the anomaly detail, so the message
        /// is displayed only after the return to root has finished.
        /// </summary>
        private async void DisplayErrorNegativeFlow(P2PPaymentAnomaly response)
        {
            IsBusy = false;
            await NavigationService.GoBackToRootAsync();


            P2PPaymentAnomaly paymentAnomaly = response;
            P2PAnomaly codeAnomaliyp2P = new P2PAnomaly();
            // Only the first detail of the first anomaly is used. If any link in that chain is
            // null, the generic failure message is used, and that message falls to the default
            // branch.
            string detail = (paymentAnomaly.Anomalies?.FirstOrDefault()?.Details?.FirstOrDefault()?.Value) ?? p2P_TRANSACTION_FAILURE_DIALOG_MESSAGE;

            // GetCodeAnomaly is consulted only when at least one anomaly exists; otherwise the
            // empty P2PAnomaly created above is kept.
            if (paymentAnomaly != null && paymentAnomaly.Anomalies != null && paymentAnomaly.Anomalies.Length > 0)
            {
                codeAnomaliyp2P = GetCodeAnomaly(paymentAnomaly, codeAnomaliyp2P);
            }

            // Matching ignores case because the detail is lowercased, so "Restriction Detected"
            // reaches the first case. Unrecognised text falls through to the generic message and
            // the "Try again later" button.
            switch (detail.ToLower())
            {
                case "restriction detected":
                    DisplayPopupErrorMessageFunction(
                        new PopupErrorParameters
                        {
                            __titleMessage = p2P_TRANSACTION_ANOMALY_DIALOG_TITLE,
                            __descriptionMessage = "Some exclusions apply please contact cust srv",
                            __enableSingleButton = true,
                            __buttonTitle = "Ok"
                        });
                    break;
                case "transaction was not successful and has been undone":
                    DisplayPopupErrorMessageFunction(
                        new PopupErrorParameters
                        {
                            __titleMessage = p2P_TRANSACTION_ANOMALY_DIALOG_TITLE,
                            __descriptionMessage = "Transaction was not successful and has been undone please contact cust srv",
                            __enableSingleButton = true,
                            __buttonTitle = "Ok"
                        });
                    break;
                case "receiving account or cardholder information malformed or invalid":
                    DisplayPopupErrorMessageFunction(
                        new PopupErrorParameters
                        {
                            __titleMessage = p2P_TRANSACTION_ANOMALY_DIALOG_TITLE,
                            __descriptionMessage = "Receiving account information invalid",
                            __enableSingleButton = true,
                            __buttonTitle = "Ok"
                        });
                    break;
                case "originating account or cardholder information malformed or invalid": DisplayPopupErrorMessageFunction(
                        new PopupErrorParameters
                        {
                            __titleMessage = p2P_TRANSACTION_ANOMALY_DIALOG_TITLE,
                            __descriptionMessage = "Originating account or cardholder information malformed or invalid",
                            __enableSingleButton = true,
                            __buttonTitle = "Ok"
                        });
                    break;
                default:
                    DisplayPopupErrorMessageFunction(
                        new PopupErrorParameters
                        {
                            __titleMessage = p2P_TRANSACTION_ANOMALY_DIALOG_TITLE,
                            __descriptionMessage = p2P_TRANSACTION_FAILURE_DIALOG_MESSAGE,
                            __enableSingleButton = true,
                            __buttonTitle = p2P_TRANSACTION_FAILURE_MESSAGE_DIALOG_BUTTON
                        });
                    break;
            }
        }

        /// <summary>
        /// Used when no response came back at all. Unlike the anomaly path, this method does not
        /// clear IsBusy; its caller clears it before calling.
        /// </summary>
        private async void DisplayErrorCompletePayment()
        {
            await NavigationService.GoBackToRootAsync();



            DisplayPopupErrorMessageFunction(
              new PopupErrorParameters
              {
                  __titleMessage = p2P_TRANSACTION_ANOMALY_DIALOG_TITLE,
                  __descriptionMessage = p2P_TRANSACTION_FAILURE_DIALOG_MESSAGE,
                  __enableSingleButton = true,
                  __buttonTitle = p2P_TRANSACTION_FAILURE_MESSAGE_DIALOG_BUTTON
              });

        }
    }
}
