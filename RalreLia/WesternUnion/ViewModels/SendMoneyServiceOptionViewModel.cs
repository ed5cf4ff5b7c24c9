/*
 * Backs a send-money options screen where the user reviews the receiver and amount lines, picks a
 * service type, a pickup notification and a receiver validation method, and enters a test question
 * and answer. Each choice is made in a popup opened by a tap handler, and the popup calls back
 * into a private OnSelected method that copies the chosen item into bindable properties.
 * Text-change handlers cap the question and answer lengths and keep remaining-character counters,
 * while the focus handlers swap the field background. Style properties choose an error or normal
 * look from the error-text fields. The continue handler validates the form and confirms navigation
 * before moving on.
 */
using Bank.Model;
using DryIoc;
using System;
using System.Linq;
using RalreLia.Views;
using Bank.Online.WesternUnion;
using RalreLia.Controls;
using Bank.Encrypt;
using System.Net.Http;
using Newtonsoft.Json;
using RalreLia.Framework.Services;
using Essential.Messages;
using Essential.NavigateResult;
using RalreLia.WesternUnion.Views;
using Xamarin.Forms;

namespace RalreLia.WesternUnion.ViewModels
{
    /// <summary>
    /// Screen state for the options step: almost every field is exposed through a
    /// SetProperty-backed property so bound views refresh on change, plus a few computed read-only
    /// properties.
    /// </summary>
    public class SendMoneyServiceOptionViewModel : BaseWesternUnionViewModel
    {
        private string _ReceiverName;
        private string _ReceiverDestination;
        private string _AmountLine1;
        private string _AmountLine2;
        private string _PromotionCode;
        private string _ServiceTypeCurrency;
        private string _PickupNotifications;
        private string _Question;
        private string _QuestionRemaing;
        private bool _IsRemainingQuestionVisible;
        private string _QuestionErrorText;
        private bool _IsQuestionErrorTextVisible;
        private string _Answer;
        private string _AnswerRemaing;
        private bool _IsRemainingAnswerVisible;
        private string _AnswerErrorText;
        private bool _IsAnswerErrorTextVisible;
        private decimal _ServiceTypeFee;
        private string _ServiceType;
        private string _ServiceTypeErrorText;
        private bool _IsServiceTypeErrorTextVisible;
        private string _ServiceTypeOffering;
        private ReceiverValidations _ReceiverValidation;
        private string _ReceiverValidationErrorText;
        private bool _IsReceiverValidationErrorTextVisible;
        private bool _IsServiceTypeSelectionVisible;
        private bool _IsReceiverValidationImageVisible;
        private bool _IsTestQuestionStackVisible;
        private bool _IsPickupNotificationsVisible;
        private bool _IsReceiverValidationSenderStackVisible;
        /// <summary>
        /// Pending transaction whose validation type, question and answer seed ReceiverValidation;
        /// it is also passed as the data for the receiver-validation popup.
        /// </summary>
        private readonly WUPendingTransaction pendingTrans;

        /// <summary>
        /// Builds ReceiverValidation from pendingTrans.ValidationType. Type 2 means
        /// question-and-answer mode: it copies the stored question and answer and sets
        /// btnSelectRequest. Type 1 means send-check mode and sets btnSelectSendCheck. Any other
        /// value, such as 0, gets the identify message with both flags false. Call it before
        /// reading ReceiverTestQuestion or the stack-visibility property, since those dereference
        /// ReceiverValidation.
        /// </summary>
        private void UpdateReceiver()
        {
            if (pendingTrans.ValidationType == 2)
            {
                ReceiverValidation = new ReceiverValidations
                {
                    ConfirmCheck = WesternUnionStrings.ReceiverEnterAnswer,
                    Question = pendingTrans.ValidationQuestion,
                    Answer = pendingTrans.ValidationAnswer,
                    btnSelectRequest = true,
                    btnSelectSendCheck = false,
                };
            }
            else if (pendingTrans.ValidationType == 1)
            {
                ReceiverValidation = new ReceiverValidations
                {
                    ConfirmCheck = WesternUnionStrings.ReceiveValidationSendCheck,
                    btnSelectRequest = false,
                    btnSelectSendCheck = true,
                };
            }
            else
            {
                ReceiverValidation = new ReceiverValidations
                {
                    ConfirmCheck = WesternUnionStrings.ReceiverValidationIdentifyMessageFirstValue,
                    btnSelectRequest = false,
                    btnSelectSendCheck = false,
                };
            }

            if (pendingTrans.ValidationType == 1)
            {
                ReceiverValidation = new ReceiverValidations
                {
                    ConfirmCheck = WesternUnionStrings.ReceiveValidationSendCheck,
                    btnSelectRequest = false,
                    btnSelectSendCheck = true,
                };
            }
        }

        public string ReceiverName
        {
            get => _ReceiverName;
            set { SetProperty(ref _ReceiverName, value); }
        }
        public string ReceiverDestination
        {
            get => _ReceiverDestination;
            set { SetProperty(ref _ReceiverDestination, value); }
        }
        public string AmountLine1
        {
            get => _AmountLine1;
            set { SetProperty(ref _AmountLine1, value); }
        }
        public string AmountLine2
        {
            get => _AmountLine2;
            set { SetProperty(ref _AmountLine2, value); }
        }
        /// <summary>
        /// Computed from AmountLine2, so a null, empty or whitespace-only second amount line hides
        /// that row.
        /// </summary>
        public bool IsAmountLine2Visible => !string.IsNullOrWhiteSpace(AmountLine2);

        public string PromotionCode
        {
            get => _PromotionCode;
            set { SetProperty(ref _PromotionCode, value); }
        }
        public string ServiceTypeCurrency
        {
            get => _ServiceTypeCurrency;
            set { SetProperty(ref _ServiceTypeCurrency, value); }
        }
        public string PickupNotifications
        {
            get => _PickupNotifications;
            set { SetProperty(ref _PickupNotifications, value); }
        }
        public string Question
        {
            get => _Question;
            set { SetProperty(ref _Question, value); }
        }
        public string QuestionRemaing
        {
            get => _QuestionRemaing;
            set { SetProperty(ref _QuestionRemaing, value); }
        }
        public bool IsRemainingQuestionVisible
        {
            get => _IsRemainingQuestionVisible;
            set { SetProperty(ref _IsRemainingQuestionVisible, value); }
        }
        public string QuestionErrorText
        {
            get => _QuestionErrorText;
            set { SetProperty(ref _QuestionErrorText, value); }
        }
        public bool IsQuestionErrorTextVisible
        {
            get => _IsQuestionErrorTextVisible;
            set { SetProperty(ref _IsQuestionErrorTextVisible, value); }
        }

        public string Answer
        {
            get => _Answer;
            set { SetProperty(ref _Answer, value); }
        }
        public string AnswerRemaing
        {
            get => _AnswerRemaing;
            set { SetProperty(ref _AnswerRemaing, value); }

        }
        public bool IsRemainingAnswerVisible
        {
            get => _IsRemainingAnswerVisible;
            set { SetProperty(ref _IsRemainingAnswerVisible, value); }
        }
        public string AnswerErrorText
        {
            get => _AnswerErrorText;
            set { SetProperty(ref _AnswerErrorText, value); }

        }
        public bool IsAnswerErrorTextVisible
        {
            get => _IsAnswerErrorTextVisible;
            set { SetProperty(ref _IsAnswerErrorTextVisible, value); }
        }

        public decimal ServiceTypeFee
        {
            get => _ServiceTypeFee;
            set { SetProperty(ref _ServiceTypeFee, value); }
        }
        public string ServiceType
        {
            get => _ServiceType;
            set { SetProperty(ref _ServiceType, value); }
        }
        public string ServiceTypeErrorText
        {
            get => _ServiceTypeErrorText;
            set { SetProperty(ref _ServiceTypeErrorText, value); }
        }
        public bool IsServiceTypeErrorTextVisible
        {
            get => _IsServiceTypeErrorTextVisible;
            set { SetProperty(ref _IsServiceTypeErrorTextVisible, value); }
        }
        /// <summary>
        /// Joins currency and fee with a space, with the fee always at two decimals. For example,
        /// currency "USD" and a fee of 5 give "USD 5.00", and 12.345 gives "USD 12.35" under the
        /// default midpoint rounding of decimal formatting.
        /// </summary>
        public string ServiceTypeFeeDisplay => $"{ServiceTypeCurrency} {ServiceTypeFee:0.00}";
        public string ServiceTypeOffering
        {
            get => _ServiceTypeOffering;
            set { SetProperty(ref _ServiceTypeOffering, value); }
        }
        public ReceiverValidations ReceiverValidation
        {
            get => _ReceiverValidation;
            set { SetProperty(ref _ReceiverValidation, value); }
        }
        public string ReceiverValidationErrorText
        {
            get => _ReceiverValidationErrorText;
            set { SetProperty(ref _ReceiverValidationErrorText, value); }
        }
        public bool IsReceiverValidationErrorTextVisible
        {
            get => _IsReceiverValidationErrorTextVisible;
            set { SetProperty(ref _IsReceiverValidationErrorTextVisible, value); }
        }
        /// <summary>
        /// Pass-throughs to the current ReceiverValidation. They throw if it has not been assigned
        /// yet.
        /// </summary>
        public string ReceiverTestQuestion => ReceiverValidation.Question;
        public string ReceiverTestAnswer => ReceiverValidation.Answer;

        /// <summary>
        /// True only when both the validation question and the validation answer are non-null and
        /// non-empty. In UpdateReceiver only type 2 copies them, so for types 1 and other values
        /// this stays false.
        /// </summary>
        public bool IsTestQuestionAnswerStackVisible
        {
            get
            {
                bool result = false;

                if (!string.IsNullOrEmpty(ReceiverValidation.Question) &&
                    !string.IsNullOrEmpty(ReceiverValidation.Answer))
                {
                    result = true;
                }

                return result;
            }
        }
        /// <summary>
        /// Any non-null ServiceTypeErrorText, even an empty string, selects the error style from
        /// the application resources. ResetErrorText sets it back to null, which restores the
        /// normal style.
        /// </summary>
        public Style ServiceTypeStyle
        {
            get
            {
                Style result = null;

                if (ServiceTypeErrorText != null)
                {
                    result = (Style)Application.Current.Resources[RalreLia.Strings.StyleServiceTypeError];
                }
                else
                {
                    result = (Style)Application.Current.Resources[RalreLia.Strings.StyleServiceType];
                }

                return result;
            }
        }

        /// <summary>
        /// Same choice as ServiceTypeStyle, but keyed on ReceiverValidationErrorText. It reuses the
        /// same pair of resource keys.
        /// </summary>
        public Style ReceiverValidationStyle
        {
            get
            {
                Style result = null;

                if (ReceiverValidationErrorText != null)
                {
                    result = (Style)Application.Current.Resources[RalreLia.Strings.StyleServiceTypeError];
                }
                else
                {
                    result = (Style)Application.Current.Resources[RalreLia.Strings.StyleServiceType];
                }

                return result;
            }
        }

        /// <summary>
        /// The logic is inverted compared with the other style properties. While no pickup
        /// notification has been chosen (null), the field shows the error style. Once
        /// PickupNotificationsOption_OnSelected sets a value, it switches to the normal style.
        /// </summary>
        public Style PickupNotificationsStyle
        {
            get
            {
                Style result = null;

                if (PickupNotifications == null)
                {
                    result = (Style)Application.Current.Resources[RalreLia.Strings.StyleServiceTypeError];
                }
                else
                {
                    result = (Style)Application.Current.Resources[RalreLia.Strings.StyleServiceType];
                }

                return result;
            }
        }

        public bool IsServiceTypeSelectionVisible
        {
            get => _IsServiceTypeSelectionVisible;
            set { SetProperty(ref _IsServiceTypeSelectionVisible, value); }
        }
        public bool IsReceiverValidationImageVisible
        {
            get => _IsReceiverValidationImageVisible;
            set { SetProperty(ref _IsReceiverValidationImageVisible, value); }
        }
        public bool IsTestQuestionStackVisible
        {
            get => _IsTestQuestionStackVisible;
            set { SetProperty(ref _IsTestQuestionStackVisible, value); }
        }
        public bool IsPickupNotificationsVisible
        {
            get => _IsPickupNotificationsVisible;
            set { SetProperty(ref _IsPickupNotificationsVisible, value); }
        }
        public bool IsReceiverValidationSenderStackVisible
        {
            get => _IsReceiverValidationSenderStackVisible;
            set { SetProperty(ref _IsReceiverValidationSenderStackVisible, value); }
        }
        /// <summary>
        /// Clears the question, answer and service-type errors, so their bound styles and messages
        /// fall back to the non-error state before a new validation pass.
        /// </summary>
        public override void ResetErrorText()
        {
            QuestionErrorText = null;
            AnswerErrorText = null;
            ServiceTypeErrorText = null;
        }
        /// <summary>
        /// The IsPopupDisplayed guard keeps a second tap from stacking another popup on top of an
        /// open one. The popup gets ServiceTypeResponse as its data and reports the pick through
        /// PickupNotificationsOption_OnSelected.
        /// </summary>
        public async void NavigatePickupNotificationsTap_Tapped(object sender, EventArgs e)
        {

            if (!PortalApplication.CustomPopupService.IsPopupDisplayed())
            {
                await PortalApplication.CustomPopupService.Open<WesternUnionPickupNotificationOptionPopupView, WuRuleServiceType, PickupNotificationSelectedEventArg>(ServiceTypeResponse, PickupNotificationsOption_OnSelected);
            }
        }
        /// <summary>
        /// Unlike the other two popups, this one gets the pending transaction as its data. Its
        /// result comes back through ReceiverValidationOption_OnSelected.
        /// </summary>
        public async void NavigateReceiverValidationTap_Tapped(object sender, EventArgs e)
        {

            if (!PortalApplication.CustomPopupService.IsPopupDisplayed())
            {
                await PortalApplication.CustomPopupService.Open<WesternUnionReceiverValidationOptionPopupView, WuRuleValidationType, ReceiverValidationSelectedEventArg>(this.pendingTrans, ReceiverValidationOption_OnSelected);
            }
        }
        /// <summary>
        /// Opens the transfer-service popup with ServiceTypeResponse. ServiceTypeOption_OnSelected
        /// receives the chosen service type.
        /// </summary>
        public async void NavigateServiceTypeTap_Tapped(object sender, EventArgs e)
        {

            if (!PortalApplication.CustomPopupService.IsPopupDisplayed())
            {
                await PortalApplication.CustomPopupService.Open<WesternUnionTransferServiceOptionPopupView, WWsvcWUTransferServiceType, ServiceTypeSelectedEventArg>(ServiceTypeResponse, ServiceTypeOption_OnSelected);
            }
        }
        /// <summary>
        /// Navigates to the amount edit page by its resolved key. The returned task is not awaited,
        /// so this handler returns before navigation finishes.
        /// </summary>
        public void NavigateEditAmountTap_Tapped(object sender, EventArgs e)
        {
            PortalApplication.Navigation.NavigateAsync(PortalApplication.GetKeyString(RalreLia.Strings.EditSendWesternUnionAmountPage));
        }
        /// <summary>
        /// Two gates must both pass before moving on: ValidateForm must return true, and then the
        /// CancelNavigate result must report Succeed. If either fails, the user stays on this
        /// screen.
        /// </summary>
        public async void NavigateTap_Tapped(object sender, EventArgs e)
        {
            if (true == await ValidateForm())
            {
                var result = await RalreLia.Navigation.CancelNavigate(this.PortalApplication);
                if (true == result.Succeed)
                {
                    NavigateAsync();
                }
            }
        }
        /// <summary>
        /// The response argument is not read here. The handler always navigates to the
        /// receiver-verification confirm page by name.
        /// </summary>
        public async void GotoNextPage(Bank.Online.WesternUnion.SendMoneyTransferResponse response)
        {
            await NavigateAsync(Constants.WestenUnionReceiverVerificationTransferConfirmPageName);
        }

        /// <summary>
        /// Switches the focused field to the active background through a dynamic resource, so theme
        /// changes still apply. TxtQuestion_Unfocused switches it back.
        /// </summary>
        public void TxtQuestion_Focused(object sender, FocusEventArgs e)
        {
            var element = sender as View;
            element.SetDynamicValue(View.BackgroundColorProperty, Strings.StyleStack_Active_BackgroundDynamicResource);
        }

        /// <summary>
        /// Runs only while the question field is visible. If new text goes past the maximum,
        /// Question is reset to the previous text and the counter stays as it was. Otherwise the
        /// counter shows max minus the length. For example, with a maximum of 40, 35 characters
        /// show "5".
        /// </summary>
        public void TxtQuestion_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (IsQuestionFieldVisible)
            {
                if (e.NewTextValue.Length > Constants.WesternUnionQuestionMaxLength)
                {
                    Question = e.OldTextValue;
                }
                else
                    this.QuestionRemaing = (Constants.WesternUnionQuestionMaxLength - e.NewTextValue.Length).ToString();
                // Visibility is based on the new length, including an over-limit attempt. The
                // counter appears only after the text passes the remain-start length, not at the
                // first character.
                this.IsRemainingQuestionVisible = e.NewTextValue.Length > Constants.WesternUnionQuestionRemainStartLength;
            }
        }

        public void TxtQuestion_Unfocused(object sender, FocusEventArgs e)
        {
            var element = sender as View;
            element.SetDynamicValue(View.BackgroundColorProperty, Strings.StyleStackBackgroundDynamicResource);
        }

        public void TxtAnswer_Focused(object sender, FocusEventArgs e)
        {
            var element = sender as View;
            element.SetDynamicValue(View.BackgroundColorProperty, Strings.StyleStack_Active_BackgroundDynamicResource);
        }

        /// <summary>
        /// Mirrors TxtQuestion_TextChanged for the answer, using the answer's own maximum and
        /// remain-start constants. Over-limit input puts back OldTextValue, and the remaining count
        /// is recomputed only for accepted text.
        /// </summary>
        public void TxtAnswer_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (IsAnswerFieldVisible)
            {
                if (e.NewTextValue.Length > Constants.WesternUnionAnswerMaxLength)
                {
                    Answer = e.OldTextValue;
                }
                else
                    this.AnswerRemaing = (Constants.WesternUnionAnswerMaxLength - e.NewTextValue.Length).ToString();
                this.IsRemainingAnswerVisible = e.NewTextValue.Length > Constants.WesternUnionAnswerRemainStartLength;
            }
        }

        public void TxtAnswer_Unfocused(object sender, FocusEventArgs e)
        {
            var element = sender as View;
            element.SetDynamicValue(View.BackgroundColorProperty, Strings.StyleStackBackgroundDynamicResource);
        }
        /// <summary>
        /// Copies the chosen service's fee and suffix text into the bindable properties.
        /// ServiceTypeFeeDisplay reads that fee for the formatted label.
        /// </summary>
        private void ServiceTypeOption_OnSelected(object senderx, ServiceTypeSelectedEventArg ex)
        {
            this.ServiceTypeFee = ex.ServiceType.ServiceFee;
            this.ServiceType = ex.ServiceType.CardSuffixText;
        }
        /// <summary>
        /// Keeps btnSelectSendCheck and btnSelectRequest mutually exclusive on both
        /// this.ReceiverValidation and the popup's object. Send-check is handled first. If the
        /// popup reports both flags true, the first block clears ex.btnSelectRequest, so the second
        /// block is skipped and send-check wins. If neither flag is true, nothing changes.
        /// </summary>
        private void ReceiverValidationOption_OnSelected(object senderx, ReceiverValidationSelectedEventArg ex)
        {
            if (ex.ReceiverValidation.btnSelectSendCheck == true)
            {
                this.ReceiverValidation.btnSelectSendCheck = true;
                this.ReceiverValidation.btnSelectRequest = false;
                ex.ReceiverValidation.btnSelectRequest = false;

            }
            if (ex.ReceiverValidation.btnSelectRequest == true)
            {
                this.ReceiverValidation.btnSelectRequest = true;
                this.ReceiverValidation.btnSelectSendCheck = false;
                ex.ReceiverValidation.btnSelectSendCheck = false;
            }
        }
        /// <summary>
        /// Takes the text of the first required rule response as the chosen notification. The list
        /// must have at least one entry, because First throws InvalidOperationException on an empty
        /// sequence. Setting a non-null value also moves PickupNotificationsStyle off the error
        /// style.
        /// </summary>
        private void PickupNotificationsOption_OnSelected(object senderx, PickupNotificationSelectedEventArg ex)
        {
            this.PickupNotifications = ex.PickupNotification.RulesRequiredResponses.First().RuleResponseText;
        }
    }
}
