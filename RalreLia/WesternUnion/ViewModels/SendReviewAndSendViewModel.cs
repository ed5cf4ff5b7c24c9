/*
 * Drives the final review screen of a money transfer, where the user must tick an agreement box,
 * and a fraud-warning box when one is shown, before the pending transfer is submitted. Setters
 * store display texts and visibility flags, and several of them recompute a container or
 * error-text visibility from a pair of backing fields. Tap handlers either route back to an edit
 * step or toggle a checkbox's two image flags. The submit handler checks both boxes, then calls
 * the transfer service and, from the response, opens an MFA web view, reports service errors or
 * shows the success page.
 */
using Bank.Online.WesternUnion;
using Prism.Navigation;
using System;
using RalreLia.WesternUnion.Constants;
using RalreLia.WesternUnion.Enums;
using RalreLia.WesternUnion.Models;
using Xamarin.Forms;
using static Enterprise.Portable.Utilities.BaseEnums;

namespace RalreLia.WesternUnion.ViewModels
{
    public class SendReviewAndSendViewModel : BaseWesternUnionViewModel
    {
        /// <summary>
        /// Must be assigned through PendingTrans before IsTestQuestionAndAnswerVisible or
        /// IsValidIdVisible is read, because both getters dereference it directly.
        /// </summary>
        WUPendingTransaction _PendingTrans;
        public WUPendingTransaction PendingTrans
        {
            set
            {
                _PendingTrans = value;
            }
        }

        public bool IsTestQuestionAndAnswerVisible
        {
            get
            {
                return _PendingTrans.IsTestQuestion;
            }
        }

        public bool IsValidIdVisible
        {
            get
            {
                return _PendingTrans.IsValidId;
            }
        }
        string _SendingAmountText;
        public string SendingAmountText
        {
            set
            {
                _SendingAmountText = value;
            }
        }

        string _SendingFeesText;
        public string SendingFeesText
        {
            set
            {
                _SendingFeesText = value;
            }
        }

        string _SendingTaxesText;
        public string SendingTaxesText
        {
            set
            {
                _SendingTaxesText = value;
            }
        }

        string _SendingDiscountsText;
        public string SendingDiscountsText
        {
            set
            {
                _SendingDiscountsText = value;
            }
        }

        string _SendingTotalText;
        public string SendingTotalText
        {
            set
            {
                _SendingTotalText = value;
            }
        }

        string _ExchangeRate;
        public string ExchangeRate
        {
            set
            {
                _ExchangeRate = value;
            }
        }

        string _ReceivingAmountText;
        public string ReceivingAmountText
        {
            set
            {
                _ReceivingAmountText = value;
            }
        }

        string _ReceivingFeesText;
        public string ReceivingFeesText
        {
            set
            {
                _ReceivingFeesText = value;
            }
        }

        string _ReceivingTaxesText;
        public string ReceivingTaxesText
        {
            set
            {
                _ReceivingTaxesText = value;
            }
        }

        string _ReceivingTotalText;
        public string ReceivingTotalText
        {
            set
            {
                _ReceivingTotalText = value;
            }
        }

        string _SenderSMSNotify;
        public string SenderSMSNotify
        {
            set
            {
                _SenderSMSNotify = value;
            }
        }

        string _SenderEmailNotify;
        public string SenderEmailNotify
        {
            set
            {
                _SenderEmailNotify = value;
            }
        }

        string _TransferAmountText;
        public string TransferAmountText
        {
            set
            {
                _TransferAmountText = value;
            }
        }

        string _TotalToReceiverText;
        public string TotalToReceiverText
        {
            set
            {
                _TotalToReceiverText = value;
            }
        }

        bool _IsServiceStackVisible;
        public bool IsServiceStackVisible
        {
            set
            {
                _IsServiceStackVisible = value;
            }
        }

        bool _IsExchangeRateStackVisible;
        public bool IsExchangeRateStackVisible
        {
            set
            {
                _IsExchangeRateStackVisible = value;
            }
        }

        bool _IsReceiverValidationStackVisible;
        public bool IsReceiverValidationStackVisible
        {
            set
            {
                _IsReceiverValidationStackVisible = value;
            }
        }

        bool _IsDomesticDisclosureStackVisible;
        public bool IsDomesticDisclosureStackVisible
        {
            set
            {
                _IsDomesticDisclosureStackVisible = value;
            }
        }

        /// <summary>
        /// The agreement box is drawn by two images: this flag shows the empty box and
        /// _IsHaveReadSelectedCheckmarkVisible shows the ticked one. The container stays visible
        /// while either is true.
        /// </summary>
        bool _IsHaveReadCheckmarkVisible;
        public bool IsHaveReadCheckmarkVisible
        {
            set
            {
                _IsHaveReadCheckmarkVisible = value;
                // Recomputed in both setters so the container follows whichever flag changed last.
                IsHaveReadAndAgreeCheckboxContainerVisible = _IsHaveReadSelectedCheckmarkVisible || _IsHaveReadCheckmarkVisible;
            }
        }

        bool _IsHaveReadSelectedCheckmarkVisible;
        public bool IsHaveReadSelectedCheckmarkVisible
        {
            set
            {
                _IsHaveReadSelectedCheckmarkVisible = value;
                IsHaveReadAndAgreeCheckboxContainerVisible = _IsHaveReadSelectedCheckmarkVisible || _IsHaveReadCheckmarkVisible;
            }
        }

        string _IHaveReadAndAgreeErrorText;
        public string IHaveReadAndAgreeErrorText
        {
            set
            {
                _IHaveReadAndAgreeErrorText = value;
                // Error text shows when explicitly flagged or when a message is stored. Clearing
                // the text through ResetErrorText therefore hides it unless the flag is still set.
                IsIHaveReadAndAgreeErrorTextVisible = _IsIHaveReadAndAgreeTextVisible || !string.IsNullOrEmpty(_IHaveReadAndAgreeErrorText);
            }
        }

        bool _IsIHaveReadAndAgreeTextVisible;
        public bool IsIHaveReadAndAgreeTextVisible
        {
            set
            {
                _IsIHaveReadAndAgreeTextVisible = value;
                IsIHaveReadAndAgreeErrorTextVisible = _IsIHaveReadAndAgreeTextVisible || !string.IsNullOrEmpty(_IHaveReadAndAgreeErrorText);
            }
        }

        /// <summary>
        /// Same two-image pattern for the fraud box. Both flags false means the fraud box is not
        /// shown, which the submit handler treats as nothing to confirm.
        /// </summary>
        bool _IsHaveReadFraudCheckmarkVisible;
        public bool IsHaveReadFraudCheckmarkVisible
        {
            set
            {
                _IsHaveReadFraudCheckmarkVisible = value;
                IsHaveReadAndAgreeFraudCheckboxContainerVisible = _IsHaveReadFraudSelectedCheckmarkVisible || _IsHaveReadFraudCheckmarkVisible;
            }
        }

        bool _IsHaveReadFraudSelectedCheckmarkVisible;
        public bool IsHaveReadFraudSelectedCheckmarkVisible
        {
            set
            {
                _IsHaveReadFraudSelectedCheckmarkVisible = value;
                IsHaveReadAndAgreeFraudCheckboxContainerVisible = _IsHaveReadFraudSelectedCheckmarkVisible || _IsHaveReadFraudCheckmarkVisible;
            }
        }

        string _IHaveReadFraudErrorText;
        public string IHaveReadFraudErrorText
        {
            set
            {
                _IHaveReadFraudErrorText = value;
                // Mirrors the agreement error rule: visible if flagged or if a non-empty message
                // is stored.
                IsIHaveReadAndAgreeFraudErrorTextVisible = _IsIHaveReadFraudErrorTextVisible || !string.IsNullOrEmpty(_IHaveReadFraudErrorText);
            }
        }


        bool _IsIHaveReadFraudErrorTextVisible;
        public bool IsIHaveReadFraudErrorTextVisible
        {
            set
            {
                _IsIHaveReadFraudErrorTextVisible = value;
                IsIHaveReadAndAgreeFraudErrorTextVisible = _IsIHaveReadFraudErrorTextVisible || !string.IsNullOrEmpty(_IHaveReadFraudErrorText);
            }
        }

        /// <summary>
        /// Read-only disclosure text taken from a shared constant, not from the pending
        /// transaction.
        /// </summary>
        public string ReceiverMayReceiveLess
        {
            get
            {
                return Constants.FieldValueConstant.Disclosure.receiverMayReceiveLess;
            }
        }

        string _OtherFeeText;
        public string OtherFeeText
        {
            set
            {
                _OtherFeeText = value;
            }
        }

        string _TaxesText;
        public string TaxesText
        {
            set
            {
                _TaxesText = value;
            }
        }

        string _ExchangeRateText;
        public string ExchangeRateText
        {
            set
            {
                _ExchangeRateText = value;
            }
        }

        /// <summary>
        /// Clears all three error messages through their setters, so each derived visibility is
        /// recomputed from its flag alone.
        /// </summary>
        public override void ResetErrorText()
        {
            IHaveReadAndAgreeErrorText = string.Empty;
            RecieverValidErrorText = string.Empty;
            IHaveReadFraudErrorText = string.Empty;
        }

        /// <summary>
        /// The edit and notification taps on the sender section both lead to the sender modify
        /// step. Receiver and receiver-validation taps lead to the receiver step, and service and
        /// transaction taps to the transfer step.
        /// </summary>
        public void NavigateFromEditSymbolTap_Tapped(object sender, EventArgs e)
        {
            NavigateSenderModifyTap();
        }

        public void NavigatetoEditSymbolTap_Tapped(object sender, EventArgs e)
        {
            NavigateReceiverModifyTap();
        }

        public void NavigateSenderNotificationSymbolTap_Tapped(object sender, EventArgs e)
        {
            NavigateSenderModifyTap();
        }

        public void NavigateReceiverValidationSymbolTap_Tapped(object sender, EventArgs e)
        {
            NavigateReceiverModifyTap();
        }


        public void NavigateServiceSymbolTap_Tapped(object sender, EventArgs e)
        {
            NavigateTransferModifyTap();
        }

        public void NavigateTransactionTap_Tapped(object sender, EventArgs e)
        {
            NavigateTransferModifyTap();
        }

        /// <summary>
        /// Toggles the agreement box and hides its error. The empty image takes the old ticked
        /// state before the ticked flag is flipped, so the two always end up opposite. Example:
        /// ticked false becomes empty false and ticked true. Reversing the two lines would make
        /// both images show the new state.
        /// </summary>
        public void NavigateHaveReadAndAgreeTap_Tapped(object sender, EventArgs e)
        {
            this.IsIHaveReadAndAgreeTextVisible = false;
            IsHaveReadCheckmarkVisible = _IsHaveReadSelectedCheckmarkVisible;
            IsHaveReadSelectedCheckmarkVisible = !_IsHaveReadSelectedCheckmarkVisible;
        }

        /// <summary>
        /// Same toggle as the agreement box, applied to the fraud box's flags and its error flag.
        /// </summary>
        public void NavigateHaveReadFraudTap_Tapped(object sender, EventArgs e)
        {
            this.IsIHaveReadFraudErrorTextVisible = false;
            IsHaveReadFraudCheckmarkVisible = _IsHaveReadFraudSelectedCheckmarkVisible;
            IsHaveReadFraudSelectedCheckmarkVisible = !_IsHaveReadFraudSelectedCheckmarkVisible;
        }

        /// <summary>
        /// Async void event handler, so failures from the service call are dealt with in the catch
        /// below rather than by the caller. Validation runs first, and nothing is submitted while
        /// either box blocks.
        /// </summary>
        public async void ModifyButton_BlockingClicked(object sender, EventArgs e)
        {
            if (!_IsHaveReadSelectedCheckmarkVisible)
            {
                this.IsIHaveReadAndAgreeTextVisible = true;
                // The default message is used only while the stored text is null; an empty string
                // left by ResetErrorText is kept as is.
                this.IHaveReadAndAgreeErrorText = this._IHaveReadAndAgreeErrorText ?? Constants.ValidationErrorHelper.Disclosures.HaveReadAndAgreeErrorText;
            }
            else if (!_IsHaveReadFraudSelectedCheckmarkVisible && _IsHaveReadFraudCheckmarkVisible)
            {
                // Reached only when the agreement box is ticked and the fraud box is shown
                // unticked. Only the flag is set, so a stored fraud message, if any, becomes
                // visible.
                this.IsIHaveReadFraudErrorTextVisible = true;
            }
            else
            {
                // Shows the progress indicator. The finally block hides it on every path,
                // including the early return after the alert.
                this.ProgressBarStatus(true);
                try
                {
                    // Submits using the pending transaction's confirmation token and the id of the
                    // transfer already initiated, sent as a string.
                    var response = await WUBankOnlineServices.SubmitTransfer(WUBOResourceHelper.PublicSharedBankResources.PrisaViaEnvironment,
                                                    _PendingTrans.ConfirmationToken, TransactionData.PublicSetTransactionData.InitiatedTransferObject.cTransactionId.ToString());

                    // A non-null MFA redirect takes priority over errors and success: the transfer
                    // must be verified in a web view before it completes.
                    if (response.RedirectMFA != null)
                    {
                        var redirectMfa = response.RedirectMFA;
                        var url = redirectMfa.RedirectURL;
                        var requestId = redirectMfa.RequestId;
                        var termMd = redirectMfa.TermMd;
                        var nextState = NavigationParameterConstants.DoTransferStepVerify;

                        // Passes the redirect URL, request id and TermMd, with
                        // DoTransferStepVerify as the state to continue with after verification.
                        navigationParams = new NavigationParameters();
                        navigationParams.Add(NavigationParameterConstants.URL, url);
                        navigationParams.Add(NavigationParameterConstants.RequestID, requestId);
                        navigationParams.Add(NavigationParameterConstants.TermMd, termMd);
                        navigationParams.Add(NavigationParameterConstants.NextState, nextState);
                        navigationParams.Add(NavigationParameterConstants.SwiftKitMode, true);

                        await navigationService.NavigateAsync(WesternUnionUIPagesNavigation.VerificationWebView, navigationParams);
                    }
                    else
                    {
                        // Errors are checked only when no redirect came back. A null or empty
                        // error array counts as success.
                        if (response.Errors != null && response.Errors.Length > 0)
                        {
                            await HandleWUErrorsAsync(response.Errors);
                        }
                        else
                        {
                            navigationParams = new NavigationParameters();

                            // The whole response is handed to the success page, which reads the
                            // completed transfer from it.
                            navigationParams.Add(NavigationParameterConstants.CompleteSendMoneyTransferResponse, response);

                            await navigationService.NavigateAsync(WesternUnionUIPagesNavigation.SendSuccessfulAvailability, navigationParams);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions go first to the shared error handler, and a generic alert is
                    // shown only when it declines them and the exception is not a session timeout.
                    var isHandled = await HandleErrorAsync(ex);
                    if (!isHandled)
                    {
                        if (!CheckSessionTimeOut(ex))
                        {
                            await pageDialogAlertService.DisplayAlertAsync(TextResources.Error, TextResources.ErrorOccurred, TextResources.OK);
                            return;
                        }
                    }
                }
                finally
                {
                    this.ProgressBarStatus(false);
                }
            }
        }
    }
}
