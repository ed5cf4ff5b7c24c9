/*
 * Drives a debit card details page: it holds the selected card, exposes commands that open modal
 * dialogs for the in-store, online, ATM and international channel statuses, and runs a
 * turn-on/turn-off popup that sends the new state through DebitCardClient. Success and error
 * callbacks from the client and DebitCardService broadcast the updated card over MessagingCenter
 * and hide the loader. The private SelectedDebitCard field is the shared state that every command
 * and every card-derived text reads. It is set through SelectedCard; the commands return early
 * until then, and the derived text getters dereference it.
 */
using Bank.Online.DebitCards;
using Bank.Services;
using System.ComponentModel;
using Xamarin.Forms;
using Syncfusion.SfCalendar.XForms;
using System.Threading.Tasks;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Net.Http;
using RalreLia.Controls;
using RalreLia.DebitCards.Messages;
using RalreLia.DebitCards.Models;
using RalreLia.DebitCards.Services;
using RalreLia.DebitCards.Views;
using RalreLia.Helpers;
using RalreLia.Messages;
using RalreLia.Services;
using RalreLia.Validations;
using RalreLia.ViewModels;
using RalreLia.Views;
using Xamarin.CommunityToolkit.ObjectModel;

namespace RalreLia.DebitCards.ViewModels
{
    public partial class DebitCardDetailsPageViewModel : ViewModelBase, INotifyPropertyChanged
    {
        #region OnProperty changed event handler
        /// <summary>
        /// CallerMemberName fills in the calling property's name when no argument is passed, so the
        /// setters below call this with no argument and the event names the property being set.
        /// </summary>
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region constructor

        private string sToastMessage;
        private bool IsPerTransactionLimitModified;
        private decimal? _PerTransactionLimit;
        private bool _IsEditLimitStackVisible;
        private bool _IsNoLimitStackVisible;
        private bool _IsSetLimitPageVisible;
        private bool _IsCardEnabled;
        private bool _IsSaveButtonEnabled;
        private string _DollarLimit;
        private bool _IsEditLimitVisible;
        /// <summary>
        /// Stays null until something assigns it; InternationalStateAction reads it with
        /// GetValueOrDefault, so null behaves as false.
        /// </summary>
        private bool? isShowInternationalUnBlocked = null;

        private bool _InStoreState;
        public bool InStoreState
        {
            set
            {
                // The equality guard means PropertyChanged is raised only on a real change; the
                // same guard is repeated in the other notifying setters below.
                if (_InStoreState == value)
                    return;
                _InStoreState = value;
                OnPropertyChanged();
            }
        }

        private bool _OnLineState;
        public bool OnLineState
        {
            set
            {
                if (_OnLineState == value)
                    return;
                _OnLineState = value;
                OnPropertyChanged();
            }
        }

        private bool _ATMState;
        public bool ATMState
        {
            set
            {
                if (_ATMState == value)
                    return;
                _ATMState = value;
                OnPropertyChanged();
            }
        }

        private bool _InternationalState;
        public bool InternationalState
        {
            set
            {
                if (_InternationalState == value)
                    return;
                _InternationalState = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Recomputed on every read from SelectedDebitCard.Protection through
        /// DebitCardService.GetCardState. Reading it before SelectedCard is set dereferences a null
        /// SelectedDebitCard and throws a NullReferenceException.
        /// </summary>
        public string CardStatusText
        {
            get
            {
                return GetCardStatusText(DebitCardService.GetCardState(SelectedDebitCard.Protection));
            }
        }

        /// <summary>
        /// Computed exactly like CardStatusText, from the same state lookup and the same formatter.
        /// </summary>
        public string CardStateText
        {
            get
            {
                return GetCardStatusText(DebitCardService.GetCardState(SelectedDebitCard.Protection));
            }
        }

        /// <summary>
        /// Only the Off state offers "turn on"; On and Restricted both fall through to Turn_off.
        /// For example, a Restricted card gets the turn-off title.
        /// </summary>
        public string CardOnOffTitle
        {
            get
            {
                return DebitCardService.GetCardState(SelectedDebitCard.Protection) == BaseDebitCardViewModel.DebitCardState.Off ? CardsString.Turn_On : CardsString.Turn_off;
            }
        }

        /// <summary>
        /// Stores into _CardOnOffMessage without raising PropertyChanged, so bindings are not told
        /// when the popup commands clear or set it.
        /// </summary>
        public string CardOnOffMessage
        {
            set
            {
                _CardOnOffMessage = value;
            }
        }

        /// <summary>
        /// Builds the post-update message from the card's current state, so it reflects whatever
        /// Protection holds at the time it is read.
        /// </summary>
        public string CardUpdatedMessage
        {
            get
            {
                return GetCardUpdatedMessage(DebitCardService.GetCardState(SelectedDebitCard.Protection));
            }
        }

        public string CardRestrictions
        {
            set
            {
                _CardRestrictions = value;
            }
        }

        /// <summary>
        /// Uses the same Off-versus-everything-else split as CardOnOffTitle, with the uppercase
        /// button wording.
        /// </summary>
        public string CardOnOffAcceptText
        {
            get
            {
                return DebitCardService.GetCardState(SelectedDebitCard.Protection) == BaseDebitCardViewModel.DebitCardState.Off ? CardsString.Turn_on_uppercase : CardsString.Turn_off_uppercase;
            }
        }

        /// <summary>
        /// Uses the same Off test to pick the toast title; Restricted counts as on here too.
        /// </summary>
        public string CardOnOffToastTitle
        {
            get
            {
                return DebitCardService.GetCardState(SelectedDebitCard.Protection) == BaseDebitCardViewModel.DebitCardState.Off ? CardsString.Card_Turn_On_Title : CardsString.Card_Turn_Off_Title;
            }
        }
        /// <summary>
        /// The channel images and texts below are get-only and are assigned once in the
        /// constructor, so they do not change when the card's state changes.
        /// </summary>
        public ImageSource InStoreStateImage
        {
            get;
        }
        public ImageSource OnLineStateImage
        {
            get;
        }
        public ImageSource ATMStateImage
        {
            get;
        }
        public ImageSource InternationalStateImage
        {
            get;
        }
        public string InStoreStateText
        {
            get;
        }
        public string OnLineStateText
        {
            get;
        }
        public string ATMStateText
        {
            get;
        }

        public string InternationalStateText
        {
            get;
        }
        /// <summary>
        /// Every command action returns immediately while this is null.
        /// </summary>
        private UserDebitCards SelectedDebitCard;
        public UserDebitCards SelectedCard
        {
            set
            {
                // The three reads that follow evaluate the derived texts against the newly
                // assigned card; the strings they return are discarded.
                SelectedDebitCard = value;
                CardStatusText.ToString();
                CardStateText.ToString();
                CardUpdatedMessage.ToString();
            }
        }

        /// <summary>
        /// The command fields are readonly and are created once in the constructor, so bindings
        /// always see the same instances.
        /// </summary>
        private readonly AsyncCommand _InStoreStateCommand;
        public AsyncCommand InStoreStateCommand
        {
            get
            {
                return _InStoreStateCommand;
            }
        }

        private readonly AsyncCommand _OnLineStateCommand;
        public AsyncCommand OnLineStateCommand
        {
            get
            {
                return _OnLineStateCommand;
            }
        }

        private readonly AsyncCommand _ATMStateCommand;
        public AsyncCommand ATMStateCommand
        {
            get
            {
                return _ATMStateCommand;
            }
        }

        private readonly AsyncCommand _InternationalStateCommand;
        public AsyncCommand InternationalStateCommand
        {
            get
            {
                return _InternationalStateCommand;
            }
        }

        private readonly AsyncCommand _CancelCommand;
        public AsyncCommand CancelCommand
        {
            get
            {
                return _CancelCommand;
            }
        }

        private readonly AsyncCommand _TurnCardOnOffCommand;
        public AsyncCommand TurnCardOnOffCommand
        {
            get
            {
                return _TurnCardOnOffCommand;
            }
        }

        private readonly AsyncCommand _InfoIconCommand;
        public AsyncCommand InfoIconCommand
        {
            get
            {
                return _InfoIconCommand;
            }
        }

        private readonly AsyncCommand _SetLimitButtonCommand;
        public AsyncCommand SetLimitButtonCommand
        {
            get
            {
                return _SetLimitButtonCommand;
            }
        }

        private readonly AsyncCommand _RemoveLimitButtonCommand;
        public AsyncCommand RemoveLimitButtonCommand
        {
            get
            {
                return _RemoveLimitButtonCommand;
            }
        }


        private readonly AsyncCommand _SaveButtonCommand;
        public AsyncCommand SaveButtonCommand
        {
            get
            {
                return _SaveButtonCommand;
            }
        }

        /// <summary>
        /// For a nullable decimal, null == null is true, so assigning null twice in a row raises no
        /// notification.
        /// </summary>
        public decimal? PerTransactionLimit
        {
            set
            {
                if (_PerTransactionLimit == value)
                    return;
                _PerTransactionLimit = value;
                OnPropertyChanged();
            }
        }

        public string PerTransactionLimitText
        {
            get;
        }

        public bool IsEditLimitStackVisible
        {
            set
            {
                if (_IsEditLimitStackVisible == value)
                    return;
                _IsEditLimitStackVisible = value;
                OnPropertyChanged();
            }
        }

        public bool IsNoLimitStackVisible
        {
            set
            {
                if (_IsNoLimitStackVisible == value)
                    return;
                _IsNoLimitStackVisible = value;
                OnPropertyChanged();
            }
        }

        public Color NoLimitPlusColor
        {
            set
            {
                OnPropertyChanged();
            }
        }

        public Color PlusColor
        {
            set
            {
                OnPropertyChanged();
            }
        }

        public Color InfoIconPrimaryColor
        {
            set
            {
                OnPropertyChanged();
            }
        }

        public Color InfoIconSecondaryColor
        {
            set
            {
                OnPropertyChanged();
            }
        }

        public Color XMarkTimesColor
        {
            set
            {
                OnPropertyChanged();
            }
        }

        public Style SaveButtonEnableDisabledStyle
        {
            get;
        }

        public bool IsCardEnabled
        {
            set
            {
                if (_IsCardEnabled == value)
                    return;
                _IsCardEnabled = value;
                OnPropertyChanged();
            }
        }

        public bool IsSaveButtonEnabled
        {
            set
            {
                if (_IsSaveButtonEnabled == value)
                    return;
                _IsSaveButtonEnabled = value;
                OnPropertyChanged();
            }
        }

        public string DollarLimit
        {
            set
            {
                if (_DollarLimit == value)
                    return;
                _DollarLimit = value;
                OnPropertyChanged();
            }
        }

        public bool IsEditLimitVisible
        {
            set
            {
                if (_IsEditLimitVisible == value)
                    return;
                _IsEditLimitVisible = value;
                OnPropertyChanged();
            }
        }

        public bool IsBottonCardStackVisible
        {
            get;
        }

        /// <summary>
        /// The nullable comparison treats null and false as different, so going from null to false
        /// does raise PropertyChanged.
        /// </summary>
        public bool? IsShowInternationalUnBlocked
        {
            set
            {
                if (isShowInternationalUnBlocked == value)
                    return;
                isShowInternationalUnBlocked = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Used only by the turn-on and turn-off popup commands to send SetDebitCardState requests.
        /// </summary>
        private readonly DebitCardClient client;
        private readonly NavigationParameters exitToCaller;

        /// <summary>
        /// Binds each command to its private action, then fixes every channel image and text to the
        /// On entry of DebitCardOptions. The international text comes from
        /// DebitCardOptions.International, while its image comes from InternationalStatus.
        /// </summary>
        public DebitCardDetailsPageViewModel(INavigationService navigationService) : base(navigationService)
        {
            _InStoreStateCommand = new AsyncCommand(InStoreStateAction);

            _OnLineStateCommand = new AsyncCommand(OnLineStateAction);

            _ATMStateCommand = new AsyncCommand(ATMStateAction);

            _InternationalStateCommand = new AsyncCommand(InternationalStateAction);

            _CancelCommand = new AsyncCommand(CancelAction);

            _TurnCardOnOffCommand = new AsyncCommand(TurnCardOnOffAction);

            _InfoIconCommand = new AsyncCommand(InfoAction);

            _SetLimitButtonCommand = new AsyncCommand(SetLimitAction);

            _RemoveLimitButtonCommand = new AsyncCommand(RemoveLimitAction);


            _SaveButtonCommand = new AsyncCommand(SaveAction);


            client = new DebitCardClient();
            exitToCaller = new NavigationParameters();
            CardOnOffMessage = "";
            // Indexing by DebitCardState.On requires each of these option dictionaries to contain
            // an On key, or the constructor throws.
            InStoreStateImage = DebitCardOptions.InStoreStatus[RalreLia.DebitCards.ViewModels.BaseDebitCardViewModel.DebitCardState.On].Image;
            OnLineStateImage = DebitCardOptions.OnLineStatus[RalreLia.DebitCards.ViewModels.BaseDebitCardViewModel.DebitCardState.On].Image;
            ATMStateImage = DebitCardOptions.ATMStatus[RalreLia.DebitCards.ViewModels.BaseDebitCardViewModel.DebitCardState.On].Image;
            InternationalStateImage = DebitCardOptions.InternationalStatus[RalreLia.DebitCards.ViewModels.BaseDebitCardViewModel.DebitCardState.On].Image;
            InStoreStateText = DebitCardOptions.InStoreStatus[RalreLia.DebitCards.ViewModels.BaseDebitCardViewModel.DebitCardState.On].Text;
            OnLineStateText = DebitCardOptions.OnLineStatus[RalreLia.DebitCards.ViewModels.BaseDebitCardViewModel.DebitCardState.On].Text;
            ATMStateText = DebitCardOptions.ATMStatus[RalreLia.DebitCards.ViewModels.BaseDebitCardViewModel.DebitCardState.On].Text;
            InternationalStateText = DebitCardOptions.International[RalreLia.DebitCards.ViewModels.BaseDebitCardViewModel.DebitCardState.On].Text;
        }
        #endregion

        #region state Methods
        /// <summary>
        /// Opens DebitCardStateView as a modal with a cancel dialog and the InStoreStatus option
        /// that matches the card's in-store status. When the card has no Protection, VendorId.Hub
        /// is passed to GetCardState in place of a status.
        /// </summary>
        async Task InStoreStateAction()
        {
            if (SelectedDebitCard == null)
                return;
            var dialog = new SytadorDialog();
            // Cancelling the dialog is routed to SetLimit_Canceled, the same handler that the
            // other channel dialogs use.
            dialog.Canceled += SetLimit_Canceled;
            var result = await NavigationService.NavigateModalAsync(nameof(DebitCardStateView), new NavigationParameters { { Constants.Navigation.DIALOG, dialog }, { Constants.CardsHelpers.CardNAVIGATION_PARAM, DebitCardOptions.InStoreStatus[DebitCardService.GetCardState(SelectedDebitCard.Protection == null ? VendorId.Hub : SelectedDebitCard.Protection.InstoreStatus)] } });
            // Runs only after the modal navigation task completes, and clears any popups left on
            // the stack.
            await NavigationService.ClearPopupStackAsync();

        }

        /// <summary>
        /// Same flow as InStoreStateAction, except that the card's OnlineStatus selects the
        /// OnLineStatus option.
        /// </summary>
        async Task OnLineStateAction()
        {
            if (SelectedDebitCard == null)
                return;
            var dialog = new SytadorDialog();
            dialog.Canceled += SetLimit_Canceled;
            var result = await NavigationService.NavigateModalAsync(nameof(DebitCardStateView), new NavigationParameters { { Constants.Navigation.DIALOG, dialog }, { Constants.CardsHelpers.CardNAVIGATION_PARAM, DebitCardOptions.OnLineStatus[DebitCardService.GetCardState(SelectedDebitCard.Protection == null ? VendorId.Hub : SelectedDebitCard.Protection.OnlineStatus)] } });
            await NavigationService.ClearPopupStackAsync();

        }

        /// <summary>
        /// Same flow as InStoreStateAction, except that the card's AtmStatus selects the ATMStatus
        /// option.
        /// </summary>
        async Task ATMStateAction()
        {
            if (SelectedDebitCard == null)
                return;
            var dialog = new SytadorDialog();
            dialog.Canceled += SetLimit_Canceled;
            var result = await NavigationService.NavigateModalAsync(nameof(DebitCardStateView), new NavigationParameters { { Constants.Navigation.DIALOG, dialog }, { Constants.CardsHelpers.CardNAVIGATION_PARAM, DebitCardOptions.ATMStatus[DebitCardService.GetCardState(SelectedDebitCard.Protection == null ? VendorId.Hub : SelectedDebitCard.Protection.AtmStatus)] } });
            await NavigationService.ClearPopupStackAsync();

        }

        /// <summary>
        /// Builds the unblock view before navigating. It receives the pending-unblock flag (null
        /// read as false), a color resource that is grey when Trip.TripUpdateDt is null or empty
        /// and primary dark otherwise, and the charge-status image derived from the trip status.
        /// </summary>
        async Task InternationalStateAction()
        {
            if (SelectedDebitCard == null)
                return;
            var dialog = new SytadorDialog();
            dialog.Canceled += SetLimit_Canceled;
            // With Protection null, the ?. makes TripUpdateDt null, so IsNullOrEmpty is true and
            // the grey color is chosen.
            var debitCardInternationalUnBlockIView = new DebitCardInternationalUnBlockView(isShowInternationalUnBlocked.GetValueOrDefault(), string.IsNullOrEmpty(SelectedDebitCard.Protection?.Trip.TripUpdateDt)
                                                    ? (string)Application.Current.Resources[Constants.StylesKeys.GREY_LITERAL_COLOR]
                                                    : (string)Application.Current.Resources[Constants.StylesKeys.PRIMARY_DARK_STANDARD_COLOR], DebitCardSettings.GetChargesStatus(DebitCardOptions.InternationalStatus[DebitCardService.GetCardState(SelectedDebitCard.Protection == null ? VendorId.Hub : SelectedDebitCard.Protection.Trip.TripStatus)], DebitCardService.GetTripStatusModel(SelectedDebitCard.Protection))?.Image);
            // The handler is attached before navigation, so the button is live as soon as the view
            // appears.
            debitCardInternationalUnBlockIView.OnUnblockChargesButtonPressed += UnblockAllCharges;
            // The prepared view instance travels under the "DebitCardInternationalUnBlockView"
            // key, alongside the International option that matches the trip status.
            var result = await NavigationService.NavigateModalAsync(nameof(DebitCardInternationalUnBlockView), new NavigationParameters { { Constants.Navigation.DIALOG, dialog }, { Constants.CardsHelpers.CardNAVIGATION_PARAM, DebitCardOptions.International[DebitCardService.GetCardState(SelectedDebitCard.Protection == null ? VendorId.Hub : SelectedDebitCard.Protection.Trip.TripStatus)] }, { "DebitCardInternationalUnBlockView", debitCardInternationalUnBlockIView } });
            await NavigationService.ClearPopupStackAsync();

        }

        /// <summary>
        /// Ignored while IsBusy. Otherwise it shows the loader and asks DebitCardService to unblock
        /// international charges, with ProcessUpdatedCard as the success callback,
        /// OnApiGeneralError as the error callback and HideLoader as the final action.
        /// </summary>
        private void UnblockAllCharges(object o, DebitCardInternationalUnBlockEventArgs e)
        {
            if (IsBusy) return;
            CoreMethods.ShowLoader();
            new DebitCardService().UnblockInternationalCharges(SelectedDebitCard, ProcessUpdatedCard, OnApiGeneralError, CoreMethods.HideLoader);
            // Assigned to the backing field as soon as UnblockInternationalCharges returns,
            // whether or not the callbacks have run yet, and without raising PropertyChanged.
            isShowInternationalUnBlocked = false;

        }

        #endregion

        #region Turn Pop up
        private string _CardOnOffMessage;
        private string _CardRestrictions;
        /// <summary>
        /// Configures a TurnCardOnView popup for the card's current state, attaches the matching
        /// confirm command, and shows the popup as a modal. Off cards get a turn-on flow; On and
        /// Restricted cards get a turn-off flow.
        /// </summary>
        async Task TurnCardOnOffAction()
        {
            if (SelectedDebitCard == null)
                return;
            var popup = new TurnCardOnView();
            var dialog = new SytadorDialog();
            // Cancelling the dialog only dismisses this popup; no request is sent.
            dialog.Canceled += async (o, ex) =>
            {
                await popup.DismissPopup(NavigationService);
            };
            ((SytadorDialogViewModel)dialog.BindingContext).IsWhiteFont = false;
            popup.Card = SelectedDebitCard;
            // This is the default title; the turn-off branch below overrides it with
            // Card_Turn_Off_Title.
            popup.DialogTitle = CardsString.Turn_On_Card;
            
            string POPUP_INTERNIET_ATM_RESTRICTIONS_MESSAGE = Labels.POPUP_INTERNIET_ATM_RESTRICTIONS_MESSAGE;
            string POPUP_INSTORE_RESTRICTIONS_MESSAGE = Labels.POPUP_INSTORE_RESTRICTIONS_MESSAGE;

            // Collects the permanent restriction messages. If both flags are true the result is
            // the internet/ATM message, one space, then the in-store message; if only the in-store
            // flag is true it is the in-store message with no leading space. The == true test
            // treats a null Protection or a null flag as false.
            string STRING_TEST = "";
            if (SelectedDebitCard.Protection?.IntResPermanent == true)
            {
                STRING_TEST = POPUP_INTERNIET_ATM_RESTRICTIONS_MESSAGE;
            }
            if (SelectedDebitCard.Protection?.InStoreResPermanent == true)
            {
                if (!string.IsNullOrEmpty(STRING_TEST))
                    {
                        STRING_TEST += " ";
                    }
                STRING_TEST += POPUP_INSTORE_RESTRICTIONS_MESSAGE;
            }

            // After trimming, a whitespace-only result counts as empty, and then both the bold
            // text and the restriction text are cleared.
            if (STRING_TEST.Trim().Length > 0)
            {
                popup.BoldText = CardsString.BOLD_WILL_REMAIN_ON;
                popup.Restrictions = STRING_TEST;
            }
            else
            {
                popup.BoldText = "";
                popup.Restrictions = "";
            }

            // Only an Off card gets the turn-on popup; On and Restricted cards get the turn-off
            // popup.
            if (DebitCardService.GetCardState(SelectedDebitCard.Protection) == BaseDebitCardViewModel.DebitCardState.Off)
            {
                popup.DebitCardState = BaseDebitCardViewModel.DebitCardState.Off;
                popup.Message = CardsString.Are_you_about_to_turn_on;
                popup.ButtonText = CardsString.Turn_on_uppercase;
                // Runs when the user confirms. It re-reads the state at that moment, so it does
                // nothing if the card is already On or a request is in progress. Otherwise it
                // sends On together with the card's current online, ATM and in-store statuses, so
                // those channel settings are passed back as they are.
                popup.NavigationCommand = new AsyncCommand<bool>(async (value) =>
                {
                    // Cleared first, so the early returns below leave the message empty.
                    CardOnOffMessage = string.Empty;
                    if (DebitCardService.GetCardState(SelectedDebitCard.Protection) == BaseDebitCardViewModel.DebitCardState.On)
                        return;
                    if (IsBusy) return;
                    CoreMethods.ShowLoader();
                    client.SetDebitCardState(SelectedDebitCard.LogicalId, BaseDebitCardViewModel.DebitCardState.On,
                                                SelectedDebitCard.Protection.OnlineStatus,
                                                SelectedDebitCard.Protection.AtmStatus,
                                                SelectedDebitCard.Protection.InstoreStatus,
                                                ProcessUpdatedCard,
                                                OnApiGeneralError,
                                                CoreMethods.HideLoader);
                    // The popup is dismissed right after the request is issued, without waiting
                    // for ProcessUpdatedCard or OnApiGeneralError.
                    await popup.DismissPopup(NavigationService);
                    CardOnOffMessage = Labels.POST_CardOnOffMessage;
                    // Raises PropertyChanged under the name "SelectedCard" so that bindings on
                    // that property re-read.
                    OnPropertyChanged(nameof(SelectedCard));
                    GetExitToCallerResult();
                });
            }
            else
            {
                popup.DebitCardState = BaseDebitCardViewModel.DebitCardState.On;
                popup.DialogTitle = CardsString.Card_Turn_Off_Title;
                popup.Message = CardsString.Are_you_about_to_turn_off;
                popup.ButtonText = CardsString.Turn_off_uppercase;
                // Mirrors the turn-on command, but returns early if the card is already Off and
                // sends the Off state instead.
                popup.NavigationCommand = new AsyncCommand<bool>(async (value) =>
                {
                    CardOnOffMessage = string.Empty;
                    if (DebitCardService.GetCardState(SelectedDebitCard.Protection) == BaseDebitCardViewModel.DebitCardState.Off)
                        return;
                    if (IsBusy) return;
                    CoreMethods.ShowLoader();
                    client.SetDebitCardState(SelectedDebitCard.LogicalId, BaseDebitCardViewModel.DebitCardState.Off,
                                                        SelectedDebitCard.Protection.OnlineStatus,
                                                        SelectedDebitCard.Protection.AtmStatus,
                                                        SelectedDebitCard.Protection.InstoreStatus,
                                                        ProcessUpdatedCard,
                                                        OnApiGeneralError,
                                                        CoreMethods.HideLoader);
                    await popup.DismissPopup(NavigationService);
                    CardOnOffMessage = Labels.POST_CardOnOffMessage;
                    OnPropertyChanged(nameof(SelectedCard));
                    GetExitToCallerResult();
                });
            }
            CoreMethods.SetupAlert();
            // Passes the dialog and the selected card as navigation parameters; the popup stack is
            // cleared once this navigation task completes.
            await NavigationService.NavigateModalToPopupAsync(TurnCardOnView.PAGE_NAME, parameters: new NavigationParameters { { Constants.Navigation.DIALOG, dialog }, { Constants.NavigationParameters.CARD_PARAMETER, SelectedDebitCard } });
            await NavigationService.ClearPopupStackAsync();

        }
        #endregion

        #region Methods
        /// <summary>
        /// Success callback for card state requests. It builds a DebitCardsMessage from the states
        /// recorded in the request that was sent, not from the response. It then applies the
        /// response and that message through DebitCardAPIService.UpdateCardState, broadcasts the
        /// message and hides the loader.
        /// </summary>
        internal void ProcessUpdatedCard(Api<DebitCardResponse> message, DebitCardResponse response)
        {
            var dataContext = new DebitCardsMessage
            {
                OnLineState = new DebitCardStatus(message.RequestSent.OnLineState),
                ATMState = new DebitCardStatus(message.RequestSent.ATMState),
                InStoreState = new DebitCardStatus(message.RequestSent.InStoreState),
                CardId = message.RequestSent.CardId
            };
            DebitCards.Services.DebitCardAPIService.UpdateCardState(response, dataContext);
            // Both the sender and the payload are dataContext, and the message name is
            // "DebitCardsMessage"; subscribers must use the same type and the same string to
            // receive it.
            MessagingCenter.Send<DebitCardsMessage>(dataContext, nameof(DebitCardsMessage));
            CoreMethods.HideLoader();
        }

        public void StopLoading()
        {
            CoreMethods.HideLoader();
        }

        /// <summary>
        /// Error callback with the same signature as ProcessUpdatedCard. It only hides the loader;
        /// the card, the messages and the flags are left as they were.
        /// </summary>
        public void OnApiGeneralError(Api<DebitCardResponse> message, DebitCardResponse response)
        {
            StopLoading();
        }
        #endregion

    }
}
