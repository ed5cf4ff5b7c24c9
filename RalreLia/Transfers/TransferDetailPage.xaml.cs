/*
 * Shows one scheduled transfer, built from its summary card and the schedule response, and lets
 * the user cancel it. The constructor fills the header from the card. OnAppearing resolves the
 * accounts and fills the amount, memo, tax and date fields, then on alternate appearances pushes
 * an update dialog. Confirming that dialog, or completing the cancel dialog with its Cancel
 * command, calls ProcessCancel. UpdateConfirmation handles the cancel response: it shows the
 * outcome and raises TransferCancelled with the request token and a success flag.
 */
using Bank.Online.Scheduling;
using Bank.Online.Transfer;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using XF.Controls;
using RalreLia.Controls;
using RalreLia.Controls.Results;
using RalreLia.Helpers;
using RalreLia.Services;
using RalreLia.Transfers;
using RalreLia.Resources;
using static RalreLia.StringResources.StringResources;

using Xamarin.CommunityToolkit.Extensions;

namespace RalreLia.Transfers
{
    public partial class TransferDetailPage : ContentPage
    {
        /// <summary>
        /// Raised from UpdateConfirmation for every non-null cancel response, whether it succeeded
        /// or failed.
        /// </summary>
        public event CancelTransferDelegate TransferCancelled;

        protected virtual void OnTransferCancelled(CancelTransferEventArgs e)
        {
            var handler = TransferCancelled;
            handler?.Invoke(this, e);
        }

        /// <summary>
        /// Toggled on each appearance. The update dialog is pushed when the flag is false, and the
        /// next appearance resets it, so the dialog appears every other time.
        /// </summary>
        private bool isPopped = false;
        private readonly UpcomingTransferModel upcoming;
        private readonly TransferScheduleResponse DataResponse;

        #region model methods

        #region base overrides

        public TransferDetailPage(UpcomingTransferModel selected, TransferScheduleResponse response)
        {
            InitializeComponent();
            upcoming = selected;
            DataResponse = response;
            LoadData();

        }

        protected override void OnAppearing()
        {
            // The account lists come from the labels' binding contexts. Either one is null if that
            // context isn't a List<object>.
            DataResponse.Schedule.TransferFrom.ApplyAccount(App.GetCache<AccountsCache>(),
                lblFrom.BindingContext as List<object>);
            DataResponse.Schedule.TransferTo.ApplyAccount(App.GetCache<AccountsCache>(),
                lblTo.BindingContext as List<object>);
            lblFromAmount.Text = TransferModelResult.AccountDollars(DataResponse.Schedule.TransferFrom);
            lblToAmount.Text = TransferModelResult.AccountDollars(DataResponse.Schedule.TransferTo);

            // An empty or null memo falls back to a default built from the from and to accounts.
            bool hasMemo = !string.IsNullOrEmpty(DataResponse.Schedule.Schedule.Memo);
            lblMemo.Text = !hasMemo
                ? DataResponse.Schedule.Schedule.GetDefaultMemo(DataResponse.Schedule.TransferFrom,
                    DataResponse.Schedule.TransferTo)
                : DataResponse.Schedule.Schedule.Memo;
            // The amounts and tax panels are mutually exclusive, chosen by IsTaxPayment.
            pcAmounts.IsVisible = !DataResponse.Schedule.Schedule.IsTaxPayment;
            lblTaxIdValue.Text = $"{DataResponse.Schedule.Schedule.TaxIdNumber}";
            lblTaxYearValue.Text = $"{DataResponse.Schedule.Schedule.TaxYear}";
            pcTax.IsVisible = DataResponse.Schedule.Schedule.IsTaxPayment;

            // A one-time transfer shows only its first date. Recurring ones append " to" and the
            // last date, both in long month-name form.
            lblTransferType.Text = DataResponse.Schedule.Schedule.Frequency == TransferFrequency.Once
                ? "One-Time Transfer"
                : "Recurring Transfer";
            var recurring = DataResponse.Schedule.Schedule;
            lblDateRange.Text = $"{recurring.FirstDate:MMMM dd, yyyy}";
            if (DataResponse.Schedule.Schedule.Frequency != TransferFrequency.Once)
                lblDateRange.Text += $" to {recurring.LastDate:MMMM dd, yyyy}";

            // Transfers that run until cancelled show no end date.
            lblLastDate.Text = DataResponse.Schedule.Schedule.IsUntilCancelled
                ? ""
                : $"Ends: {recurring.LastDate:MMMM dd, yyyy}";

            if(!isPopped)
            {
            isPopped = true;
            PopupNavigation.Instance.PushAsync(new TransferScheduleUpdateDialog()
            {
                CloseWhenBackgroundIsClicked=false,
                TransactionCancelled = (ox, ex) =>
                {
                    // Back, Cancel and CancelHistory close the dialog without action. Ok, and any
                    // unlisted command through the shared default label, calls ProcessCancel.
                    switch (ex.Command)
                    {
                        case ExitCommand.Back:
                            break;
                        case ExitCommand.Cancel:
                        case ExitCommand.CancelHistory:
                            break;
                        default:
                        case ExitCommand.Ok:
                            ProcessCancel();
                            break;
                    }
                }
            });
            }
            else
                isPopped=false;
        }
        #endregion

        #region helper methods

        private void LoadData()
        {
            #region trans Scheduled

            rb_2.IconImageSource = upcoming.StatusIcon;
            rb_2.Text = upcoming.Title;
            lbl_transferSecondaryText.Text = upcoming.StatusText;
            #endregion
        }
        #endregion

        #region form and input

        /// <summary>
        /// ShowDate is true only when the card's frequency text equals the formatted Once value,
        /// which marks a one-time transfer.
        /// </summary>
        private void CancelScheduled_Clicked(object sender, EventArgs e)
        {
            var dlg = new CancelScheduleDialog
            {
                Data = new CancelScheduleDialog.Data
                {
                    DateText = $"{upcoming.TransferDate}",
                    DateTimeText = $"{DateTime.Now:MM/dd/yyyy}",
                    StatusText = $"{upcoming.Frequency}",
                    ShowDate = upcoming.Frequency.Equals(TransferFrequency.Once.Format()),
                    UntilCancelled = DataResponse.Schedule.Schedule.IsUntilCancelled
                },
                TransactionCancelled = (ox, ex) =>
                {
                    switch (ex.Command)
                    {
                        case ExitCommand.Back:
                            break;
                        case ExitCommand.Cancel:
                            break;
                    }
                },
                TransactionCompleted = (ox, ex) =>
                {
                    // Only completing with the Cancel command starts the cancellation. Back does
                    // nothing.
                    switch (ex.Command)
                    {
                        case ExitCommand.Back:
                            break;
                        case ExitCommand.Cancel:
                            ProcessCancel();
                            break;
                    }
                }

            };
            PopupNavigation.Instance.PushAsync(dlg);
        }
        #endregion
        #endregion
        #region response

        /// <summary>
        /// Completion callback for the cancel request. A null response is logged, shown as a
        /// general error and returned from, without raising TransferCancelled.
        /// </summary>
        internal void UpdateConfirmation(Api<TransferCancelResponse> message, TransferCancelResponse response)
        {
            if (response is null)
            {
                LogClient.TraceMessage($"Unable to cancel transfer - General Error: {response?.GeneralError?.ReturnValue}");
                this.ShowErrorDialog(ErrorMessages.GeneralScheduledTransferError, (ox, ex) =>
                {
                    switch (ex.Command)
                    {
                        case ExitCommand.Back:
                            break;
                        case ExitCommand.Ok:
                        default:
                            break;
                    }
                });
                return;
            }
            // Success requires ResultDescription to be exactly "Success". The comparison is
            // ordinal and case-sensitive.
            bool success = response.ResultDescription.Equals("Success");
            // The token is the cancel dialog's data, and its ShowDate picks the one-time or
            // recurring wording.
            var data = message.Token as CancelScheduleDialog.Data;
            if (success)
                PopupNavigation.Instance.PushAsync(new TransferScheduleCancelledDialog
                {
                    Message = data.ShowDate ? "Your one-time scheduled transfer is cancelled." : "Your recurring scheduled transfer is cancelled."
                });
            else
                this.ShowErrorDialog(ErrorMessages.ScheduledTransferCancellError);

            LogClient.EndTimer(message.Message);
            // Raised after both success and failure, with the original token, so a subscriber can
            // refresh either way.
            OnTransferCancelled(new CancelTransferEventArgs
            {
                Token = message.Token,
                Success = success
            });
        }
        #endregion

        #region private classes
        private class TransferScheduleHistoryData
        {
            public TransferScheduleHistoryData()
            {

            }
        }
        /// <summary>
        /// Both properties only have setters, so the stored date and amount can be read only inside
        /// this class.
        /// </summary>
        private class UpcomingTransferDetail
        {
            private DateTime transferDate;
            private decimal amount;

            public DateTime TransferDate { set { transferDate = value; } }
            public decimal Amount { set { amount = value; } }
        }

        #endregion
    }
}
