// What the debit card pages, view models and client use that nobody declares.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Bank.Online;
using Bank.Online.DebitCard;
using Bank.Online.DebitCards;
using Bank.Online.Enrollment;
using Enterprise;
using Prism.Commands;
using RalreLia;
using Prism.Navigation;
using RalreLia.Controls;
using RalreLia.CustomRenderers.Labels;
using RalreLia.DebitCards;
using RalreLia.DebitCards.Messages;
using RalreLia.DebitCards.Models;
using RalreLia.DebitCards.Services;
using RalreLia.DebitCards.ViewModels;
using RalreLia.DebitCards.Views;
using RalreLia.DebitCards.ViewCells;
using RalreLia.Helpers;
using RalreLia.Services;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using DebitCardState = RalreLia.DebitCards.ViewModels.BaseDebitCardViewModel.DebitCardState;

namespace RalreLia.DebitCards.Views
{
    public delegate void DebitCardEnrollNewUserDelegate(object sender, DebitCardEnrollNewUserEventArgs e);
    public delegate void DebitCardInternationalUnBlockDelegate(object sender, DebitCardInternationalUnBlockEventArgs e);
}

namespace Bank.Online.DebitCard
{
    // The card program whose terms a new user agrees to.
    public class DebitCardTypeInformation
    {
        public string Name { get; set; }
        public string TermsUrl { get; set; }
    }
}

namespace RalreLia.Helpers
{
    public struct Point
    {
        public double X { get; set; }
        public double Y { get; set; }
    }
}

namespace RalreLia.Controls
{
    // The dialog frame a card pop-up is shown in: its Canceled event closes the pop-up.
    public partial class SytadorDialog
    {
        public SytadorDialog() { BindingContext = new SytadorDialogViewModel(); }
        public event SytadorDialogDelegate Canceled;
        public void Cancel() => Canceled?.Invoke(this, new SytadorDialogEventArgs { DialogResult = false, Source = this });
    }

    public class SytadorDialogViewModel
    {
        public bool IsWhiteFont { get; set; }
    }
}

namespace Bank.Online.DebitCard
{
    public enum CardType { Debit, Credit }

    // The summary's cards of one type.
    public class CardGroup
    {
        public CardType Type { get; set; }
        public List<DebitCardSummary> Summary { get; set; }
    }

    // A card row of the list: the card as the summary sends it, and its state as the card pages leave it.
    public class DebitCardSummary
    {
        public DebitCardSummary() { }
        public DebitCardSummary(Bank.Online.DebitCards.DebitCard card) { Card = card; }
        public Bank.Online.DebitCards.DebitCard Card { get; }
        public int PrimaryAccount => Card?.PrimaryAccount?.Reference ?? 0;
        // As the card the pages change (UpdateCardState) has it.
        public bool IsOn => DebitCardAPIService.Cards.TryGetValue(Card?.Reference ?? 0, out var user) ? !user.Disabled : Card?.Restrictions?.All != true;
        public string Title => (Card?.Nickname ?? DebitCardResources.CardHolderLabelText) + " " + string.Format(DebitCardResources.CardEndingFormat, Card?.Mask);
        public string Detail => Card?.PrimaryAccount?.Nickname + " - " + (IsOn ? DebitCardResources.CardStatusOn : DebitCardResources.CardStatusOff);
    }

    public static class OnlineSummaryCards
    {
        extension(OnlineSummaryResponse response)
        {
            // The summary's debit cards, as one group of type Debit.
            public IEnumerable<CardGroup> Card => new[] { new CardGroup { Type = CardType.Debit, Summary = (response.DebitCards ?? new DebitCardCollection()).Select(c => new DebitCardSummary(c)).ToList() } };
        }
    }
}

namespace Bank.Online.DebitCards
{
    public static class DebitCardEnrollmentUser
    {
        extension(DebitCardManagementEnrollmentRequest request)
        {
            public string UserIdentifier => RalreLia.Authentication.SecurityProvider.Username;
        }
    }
}

namespace Enterprise.Portable.DebitCard
{
    public class DebitCardRequest
    {
        public Dictionary<string, string> Arguments { get; set; }
    }
}

namespace RalreLia.Services
{
    public static partial class ApiMethods
    {
        // The card list with the summary's arguments in the query.
        public static ApiMethod DebitCardSummaryWithArgsSimple(string user, string card, Dictionary<string, string> arguments)
            => new ApiMethod(HttpMethod.Get, "rest/debitcards/summary" + (arguments == null ? "" : "?" + string.Join("&", arguments.Select(a => Uri.EscapeDataString(a.Key) + "=" + Uri.EscapeDataString(a.Value)))));
        public static ApiMethod DebitCardPvtTransferCreate(string user) => new ApiMethod(HttpMethod.Post, "rest/debitcards/permissions");
        public static ApiMethod EnrollDebitCardManagement(string user) => new ApiMethod(HttpMethod.Post, "rest/debitcards/enroll");
    }

    abstract partial class ApiClientBase
    {
        protected async Task parseResponse<T>(ApiResult<T> result, Action<T> success) where T : Enterprise.ServiceModel.IAck, new()
            => await parseResponse(result, (m, r) => success?.Invoke(r));
    }
}

namespace RalreLia.Services.Logging
{
    public static class Debug
    {
        public static void Log(params string[] lines) => System.Diagnostics.Trace.WriteLine(string.Join(" ", lines));
    }

    public static class StringFormatting
    {
        public static string format(this string text, params object[] args) => string.Format(CultureInfo.InvariantCulture, text, args);
    }
}

namespace RalreLia.DebitCards
{
    internal partial class DebitCardClient
    {
        public DebitCardClient() : base(null) { }

        // Turns the card off (all use blocked) or on again; the channels' states travel with the request for the answer's handler.
        public void SetDebitCardState(int cardId, DebitCardState state, VendorId online, VendorId atm, VendorId inStore, ApiCallback<DebitCardResponse> success, ApiCallback<DebitCardResponse> failure, Action done)
            => _ = Update(new DebitCardStateRequest(cardId, online, atm, inStore) { All = state == DebitCardState.Off }, success, failure, done);

        // Sends a change of the card's permissions (as AddPersonalization does); the bank's refusal is shown and goes to failure.
        public async Task Update(DebitCardManagementRequest request, ApiCallback<DebitCardResponse> success, ApiCallback<DebitCardResponse> failure, Action done)
        {
            request.Nonce = DebitCardServices.Nonce;
            var method = ApiMethods.DebitCardPvtTransferCreate(settings.UserIdentityValue);
            var result = await Api<DebitCardResponse>.Request(this, debugHandler(nameof(Update), method), true, false).CallApi(method, request);
            if (result.IsSuccess) await parseResponse(result, success);
            else
            {
                ShowMessages(result.Message, result.Message.Response);
                failure?.Invoke(result.Message, result.Message.Response);
            }
            done?.Invoke();
        }
    }

    // The request of a state change, with the channels' states the handler reads back.
    [Enterprise.Serialization.DataRoot("update_permissions")]
    public class DebitCardStateRequest : DebitCardManagementRequest
    {
        public DebitCardStateRequest(int cardId, VendorId online, VendorId atm, VendorId inStore) { Card = CardId = cardId; OnLineState = online; ATMState = atm; InStoreState = inStore; }
        public int CardId { get; }
        public VendorId OnLineState { get; }
        public VendorId ATMState { get; }
        public VendorId InStoreState { get; }
    }

    // The customer's card-management profile from the last summary.
    public static class DebitCardServices
    {
        public static string Nonce { get; set; }
        public static bool IsDebitCardSecondFactorOn { get; set; }
    }

    public static class Settings
    {
        public static DateTime DCSecondFactorConfigurationEffectiveDateTime { get; set; }
    }

    public static class CardsString
    {
        public static string Turn_On => DebitCardResources.TurnCardOnText;
        public static string Turn_off => DebitCardResources.TurnCardOffText;
        public static string Turn_on_uppercase => DebitCardResources.TurnCardOnText.ToUpperInvariant();
        public static string Turn_off_uppercase => DebitCardResources.TurnCardOffText.ToUpperInvariant();
        public static string Card_Turn_On_Title => DebitCardResources.TurnCardOnTitleText;
        public static string Card_Turn_Off_Title => DebitCardResources.TurnCardOffTitleText;
        public static string Turn_On_Card => DebitCardResources.TurnCardOnTitleText;
        public static string BOLD_WILL_REMAIN_ON => DebitCardResources.TurnCardOffMessageTextA;
        public static string Are_you_about_to_turn_on => DebitCardResources.TurnCardOnMessageText;
        public static string Are_you_about_to_turn_off => DebitCardResources.TurnCardOffMessageText;
    }

    public static class Labels
    {
        public static string POPUP_INTERNIET_ATM_RESTRICTIONS_MESSAGE => DebitCardResources.TurnCardOffMessageTextB;
        public static string POPUP_INSTORE_RESTRICTIONS_MESSAGE => DebitCardResources.InStoreText;
        public static string POST_CardOnOffMessage => DebitCardResources.UpdatingCardText;
    }
}

namespace RalreLia.DebitCards.Models
{
    // A channel's state at the card processor: as the hub allows it, or blocked.
    public enum VendorId { Hub, Blocked }

    public class TripInfo
    {
        public VendorId TripStatus { get; set; }
        public string TripUpdateDt { get; set; }
    }

    // The card's protection: the channels, international use (the trip) and the per-transaction limit.
    public class CardProtection
    {
        public bool All { get; set; }
        public VendorId InstoreStatus { get; set; }
        public VendorId OnlineStatus { get; set; }
        public VendorId AtmStatus { get; set; }
        public TripInfo Trip { get; set; } = new TripInfo();
        public bool IntResPermanent { get; set; }
        public bool InStoreResPermanent { get; set; }
        public decimal? Limit { get; set; }
        public decimal Available { get; set; }

        static VendorId Of(bool? blocked) => blocked == true ? VendorId.Blocked : VendorId.Hub;

        public static CardProtection From(DebitCard card)
        {
            var r = card.Restrictions;
            return new CardProtection
            {
                All = r?.All == true, InstoreStatus = Of(r?.InStore), OnlineStatus = Of(r?.Online), AtmStatus = Of(r?.ATM),
                Trip = new TripInfo { TripStatus = Of(r?.International) }, Limit = r?.Limit, Available = card.Balance?.Current ?? 0,
            };
        }
    }

    public partial class UserDebitCards
    {
        public int LogicalId { get; set; }
        public CardProtection Protection { get; set; }
        public string Title { get; set; }

        public static UserDebitCards From(DebitCardSummary summary)
        {
            var card = summary.Card;
            var user = new UserDebitCards(true) { LogicalId = card.Reference, CardNumber = card.Mask, CardHolderName = card.NameOnCard, Title = summary.Title,
                AccountName = card.PrimaryAccount?.Nickname, AccountMask = card.PrimaryAccount?.Mask, Card = card };
            user.Update(card);
            DebitCardAPIService.Cards[user.LogicalId] = user;
            return user;
        }

        public void Update(DebitCard card)
        {
            Protection = CardProtection.From(card);
            AccountBalance = Protection.Available.ToString("N2", CultureInfo.InvariantCulture);
            Disabled = Protection.All;
        }
    }
}

namespace RalreLia.DebitCards.Messages
{
    // Tells the card pages a card's state changed.
    public class DebitCardsMessage
    {
        public DebitCardStatus OnLineState { get; set; }
        public DebitCardStatus ATMState { get; set; }
        public DebitCardStatus InStoreState { get; set; }
        public int CardId { get; set; }
    }
}

namespace RalreLia.DebitCards.Services
{
    public class DebitCardStatus
    {
        public DebitCardStatus(VendorId status) { Status = status; }
        public VendorId Status { get; }
    }

    // A state's picture and words.
    public class DebitCardOption
    {
        public DebitCardState State { get; set; }
        public ImageSource Image { get; set; }
        public string Text { get; set; }
    }

    public static class DebitCardOptions
    {
        static Dictionary<DebitCardState, DebitCardOption> For(string channel) => new Dictionary<DebitCardState, DebitCardOption>
        {
            [DebitCardState.On] = new DebitCardOption { State = DebitCardState.On, Text = channel + ": " + DebitCardResources.AllowedText, Image = "ic_card_on.png" },
            [DebitCardState.Off] = new DebitCardOption { State = DebitCardState.Off, Text = channel + ": " + DebitCardResources.BlockedText, Image = "ic_card_off.png" },
            [DebitCardState.Restricted] = new DebitCardOption { State = DebitCardState.Restricted, Text = channel + ": " + DebitCardResources.CardRestricted, Image = "ic_card_restricted.png" },
        };

        public static Dictionary<DebitCardState, DebitCardOption> InStoreStatus { get; } = For(DebitCardResources.InStoreText);
        public static Dictionary<DebitCardState, DebitCardOption> OnLineStatus { get; } = For(DebitCardResources.OnLinePhoneText);
        public static Dictionary<DebitCardState, DebitCardOption> ATMStatus { get; } = For(DebitCardResources.ATMText);
        public static Dictionary<DebitCardState, DebitCardOption> InternationalStatus { get; } = For(DebitCardResources.InternationalText);
        public static Dictionary<DebitCardState, DebitCardOption> International => InternationalStatus;
    }

    public static class DebitCardSettings
    {
        // The international charges' option as the trip leaves it.
        public static DebitCardOption GetChargesStatus(DebitCardOption option, TripInfo trip) => trip == null ? option : DebitCardOptions.InternationalStatus[DebitCardService.GetCardState(trip.TripStatus)];
    }

    public class DebitCardService
    {
        public static DebitCardState GetCardState(VendorId status) => status == VendorId.Blocked ? DebitCardState.Off : DebitCardState.On;

        // Off when all use is blocked; restricted when a channel is.
        public static DebitCardState GetCardState(CardProtection protection)
        {
            if (protection == null) return DebitCardState.On;
            if (protection.All) return DebitCardState.Off;
            bool restricted = new[] { protection.InstoreStatus, protection.OnlineStatus, protection.AtmStatus }.Contains(VendorId.Blocked);
            return restricted ? DebitCardState.Restricted : DebitCardState.On;
        }

        public static TripInfo GetTripStatusModel(CardProtection protection) => protection?.Trip;

        // Unblocks the card's international charges; on a card whose charges are allowed, blocks them again (the view's one button does both).
        public void UnblockInternationalCharges(UserDebitCards card, ApiCallback<DebitCardResponse> success, ApiCallback<DebitCardResponse> failure, Action done)
        {
            var p = card.Protection;
            var request = new DebitCardStateRequest(card.LogicalId, p.OnlineStatus, p.AtmStatus, p.InstoreStatus) { International = p.Trip.TripStatus != VendorId.Blocked };
            _ = new DebitCardClient().Update(request, success, failure, done);
        }
    }

    public static class DebitCardAPIService
    {
        // The cards the pages show, by id.
        public static Dictionary<int, UserDebitCards> Cards { get; } = new Dictionary<int, UserDebitCards>();

        public static void UpdateCardState(DebitCardResponse response, DebitCardsMessage message)
        {
            if (response?.DebitCard != null && Cards.TryGetValue(response.DebitCard.Reference, out var card))
                card.Update(response.DebitCard);
        }
    }
}

namespace RalreLia.Utilities
{
    public static class UIConstants
    {
        public const string SECURED_ACCOUNT_UID_MASK = "****";
    }

    public static class CardConstants
    {
        public static string DEBIT_CARD_TEXT => DebitCardResources.CardHolderLabelText;
    }
}

namespace RalreLia.CustomRenderers.Labels
{
    public partial class UrlClickEventArgs
    {
        public string Url => _ClickedUrl?.Link;
    }

    // A label whose tap opens its link (ClickedUrl).
    public class UrlLabel : Label
    {
        public UrlLabel() : this(14, true) { }
        public UrlLabel(double fontSize, bool underline)
        {
            FontSize = fontSize;
            TextDecorations = underline ? TextDecorations.Underline : TextDecorations.None;
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) => ClickedUrl?.Invoke(this, new UrlClickEventArgs { ClickedUrl = new UrlRange { Link = Url } });
            GestureRecognizers.Add(tap);
        }
        public string Url { get; set; }
        public Color LinkColor { get => TextColor; set => TextColor = value; }
        public bool Formatted { get; set; }
        public EventHandler<UrlClickEventArgs> ClickedUrl { get; set; }
    }
}

namespace RalreLia.CustomRenderers
{
    public partial class AppButton
    {
        public int BorderRadius { get => CornerRadius; set => CornerRadius = value; }
    }
}

namespace RalreLia.Controls
{
    // A scrolling body whose rows go in ContentPanel.
    public class DialogScrollView : ScrollView
    {
        public DialogScrollView() { Content = ContentPanel; }
        public StackLayout ContentPanel { get; } = new StackLayout();
    }

    public enum AlertType { Generic, Error }

    // The card pop-ups go on the modal stack, where the user sees them.
    public static class CardPopups
    {
        public static Task Show(Page popup) => Application.Current.MainPage.Navigation.PushModalAsync(popup);
        public static Task Close(Page popup) => Application.Current.ModalStack.LastOrDefault() == popup ? Application.Current.MainPage.Navigation.PopModalAsync() : Task.CompletedTask;
    }

    // A pop-up telling the user something, closed by its one button.
    public class SytadorAlertPopupPage : PopupPage
    {
        public SytadorAlertPopupPage(string message, string accept, string cancel, AlertType type)
        {
            var button = new Button { Text = accept };
            button.Clicked += async (s, e) => await CardPopups.Close(this);
            Content = new StackLayout { Children = { new Label { Text = message }, button } };
        }
    }

    public partial class SytadorDialogPage
    {
        // Closes the dialog.
        protected void Close() => _ = CardPopups.Close(this);
    }
}

namespace RalreLia
{
    public static partial class Constants
    {
        public static partial class Navigation { public const string DIALOG = "Dialog"; }
        public static class CardsHelpers { public const string CardNAVIGATION_PARAM = "CardOption"; }
        public static class NavigationParameters { public const string CARD_PARAMETER = "Card"; }
        public static class StylesKeys { public const string GREY_LITERAL_COLOR = "GreyLiteralColor", PRIMARY_DARK_STANDARD_COLOR = "PrimaryDarkStandardColor"; }
    }

    public static class KnownNavigationParameters
    {
        public const string DebitCardStandardHeaderVisible = "DebitCardStandardHeaderVisible", WaitingPeriodEnabled = "WaitingPeriodEnabled";
        public const string DebitCardProfileSelectedCard = "DebitCardProfileSelectedCard", DebitCardProfilePreviouslySelectedCardIndex = "DebitCardProfilePreviouslySelectedCardIndex";
    }

    public static class RouteNames
    {
        public static class DebitCards
        {
            public const string DEBIT_CARD_HOME_PAGE = "DebitCardMainManagePage", DEBIT_CARD_PROFILE_PAGE = "DebitCardDetailsPage";
        }
    }
}

namespace RalreLia.Helpers
{
    // Who the signed-in user is for the card pages, and the task page the user may leave.
    public static class SS
    {
        public static bool DebitUser { get; set; }
        public static Page ExitCurrentTask { get; set; }
    }

    public static class ScaleHelper
    {
        public static double ScaleFont(double size) => size;
        public static double ScaleHeight(double height) => height;
        public static double ScaleWidth(double width) => width;
    }

    // The loading indicator the card pages show while the bank answers.
    public static class CoreMethods
    {
        public static bool IsLoading { get; private set; }
        public static void ShowLoader() => IsLoading = true;
        public static void HideLoader() => IsLoading = false;
        public static void SetupAlert() => IsLoading = false;
    }

    // The limit dialog's figures: the card account's available balance and the card's largest transaction (its daily limit).
    public static class CommonAccountsFlow
    {
        public class CardLimit
        {
            public decimal AvailableBalance { get; set; }
            public long DebitCardLimitBalance { get; set; }
        }

        public static CardLimit DebitCardLimit { get; set; } = new CardLimit();
    }

    public static class DebitCardNavigation
    {
        // Shows a card pop-up (the one handed in under its name, or a state view) and waits until it closes.
        public static async Task<bool> NavigateModalAsync(this INavigationService navigation, string name, INavigationParameters parameters)
        {
            var option = parameters.GetValue<DebitCardOption>(RalreLia.Constants.CardsHelpers.CardNAVIGATION_PARAM);
            var popup = parameters.GetValue<PopupPage>(name) ?? new DebitCardStateView(option);
            if (popup is DebitCardInternationalUnBlockView view) view.Blocked = option?.State == DebitCardState.Off;
            return await ShowAsync(popup);
        }

        public static Task<bool> NavigateModalToPopupAsync(this INavigationService navigation, string name, INavigationParameters parameters)
            => ShowAsync(TurnCardOnView.Pending);

        static async Task<bool> ShowAsync(PopupPage popup)
        {
            var closed = new TaskCompletionSource<bool>();
            popup.Disappearing += (s, e) => closed.TrySetResult(true);
            await CardPopups.Show(popup);
            return await closed.Task;
        }
    }
}

namespace RalreLia.ViewModels
{
    // The travel notice of a card (sent from the card list; nothing in this version starts one).
    public class SubmitTravelAdviceViewModel
    {
        public SubmitTravelAdviceViewModel(DebitCardSummary card, Page page) { Card = card; }
        public DebitCardSummary Card { get; }
        public event EventHandler TravelAdviceCompleted;
        public event EventHandler TravelAdviceSuccessCompleted;
        public event EventHandler<string> TravelAdviceError;
    }
}

namespace RalreLia.DebitCards.Views
{
    // The pop-up that asks before a card is turned on or off.
    public class TurnCardOnView : PopupPage
    {
        public const string PAGE_NAME = "TurnCardOnView";
        internal static TurnCardOnView Pending { get; private set; }

        public TurnCardOnView() { Pending = this; }

        public UserDebitCards Card { get; set; }
        public string DialogTitle { get; set; }
        public string BoldText { get; set; }
        public string Restrictions { get; set; }
        public DebitCardState DebitCardState { get; set; }
        public string Message { get; set; }
        public string ButtonText { get; set; }
        public AsyncCommand<bool> NavigationCommand { get; set; }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            var accept = new Button { Text = ButtonText, AutomationId = "TurnCardAccept" };
            accept.Clicked += async (s, e) => await NavigationCommand.ExecuteAsync(true);
            var cancel = new Button { Text = DebitCardResources.CancelText };
            cancel.Clicked += async (s, e) => await DismissPopup(null);
            Content = new StackLayout { Children = { new Label { Text = DialogTitle, FontAttributes = FontAttributes.Bold }, new Label { Text = Message },
                new Label { Text = BoldText, FontAttributes = FontAttributes.Bold, IsVisible = !string.IsNullOrEmpty(BoldText) }, new Label { Text = Restrictions, IsVisible = !string.IsNullOrEmpty(Restrictions) }, accept, cancel } };
        }

        public Task DismissPopup(INavigationService navigation) => CardPopups.Close(this);
    }

    // A channel's state, told in a pop-up.
    public class DebitCardStateView : PopupPage
    {
        public DebitCardStateView(DebitCardOption option)
        {
            var close = new Button { Text = DebitCardResources.CloseText };
            close.Clicked += async (s, e) => await CardPopups.Close(this);
            Content = new StackLayout { Children = { new Label { Text = option?.Text }, close } };
        }
    }

    // International charges: blocked or allowed, and the button that changes it.
    public class DebitCardInternationalUnBlockView : PopupPage
    {
        const string BlockInternationalButtonText = "Block International Charges";
        public DebitCardInternationalUnBlockView(bool showUnblocked, string color, ImageSource image) { }

        public event DebitCardInternationalUnBlockDelegate OnUnblockChargesButtonPressed;
        public bool Blocked { get; set; }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            var change = new Button { Text = Blocked ? DebitCardResources.UnblockInternationalButtonText : BlockInternationalButtonText };
            change.Clicked += async (s, e) =>
            {
                await CardPopups.Close(this);
                OnUnblockChargesButtonPressed?.Invoke(this, new DebitCardInternationalUnBlockEventArgs(!Blocked));
            };
            var close = new Button { Text = DebitCardResources.CloseText };
            close.Clicked += async (s, e) => await CardPopups.Close(this);
            Content = new StackLayout { Children = { new Label { Text = DebitCardResources.UnblockInternationalTitle, FontAttributes = FontAttributes.Bold },
                new Label { Text = Blocked ? DebitCardResources.UnblockInternationalBodyText : DebitCardResources.InternationalMoreText }, change, close } };
        }
    }

    public partial class DebitCardMainManagePage
    {
        Page bdController;
        DebitCardMainManageViewModel DebitCardHomeViewModel => BindingContext as DebitCardMainManageViewModel;

        // Loads the cards; a customer not yet enrolled gets the enrollment first. A card changed on its page is shown changed.
        void StartingAPICalls()
        {
            MessagingCenter.Subscribe<DebitCardsMessage>(this, nameof(DebitCardsMessage), m => list.ItemsSource = list.ItemsSource?.Cast<DebitCardSummary>().ToList());
            _ = RestartPage();
        }

        async Task RestartPage()
        {
            footer.ClickedUrl = FooterTermsAndConditions_ClickedUrl;
            await new DebitCardClient(this).GetSummary(OnSummary);
        }

        void OnSummary(Api<OnlineSummaryResponse> message, OnlineSummaryResponse response)
        {
            var profile = response.CardManagementProfile;
            global::RalreLia.Settings.AccountDebitCardSettings.ForSession(App.Account);
            DebitCardServices.Nonce = profile?.Nonce;
            DebitCardServices.IsDebitCardSecondFactorOn = profile?.SystemProtection?.Blocking == true;
            DebitCards.Settings.DCSecondFactorConfigurationEffectiveDateTime = profile?.SystemProtection?.AvailableOn ?? DateTime.MinValue;
            SS.DebitUser = response.DebitCards?.Count > 0;
            DebitCardHomeViewModel?.Load(response.Card.SelectMany(x => x.Summary).Select(UserDebitCards.From).ToList());
            BuildCardList(message, response);
            if (!SS.DebitUser && profile?.IsEligible == true)
            {
                var page = new DebitCardEnrollNewUserPage().Build();
                page.Exited += EnrollNewUserPage_Exited;
                Device.BeginInvokeOnMainThread(async () => await Navigation.PushModalAsync(page));
            }
        }

        void TravelAdviceSuccessCompleted(object sender, EventArgs e) => _ = RestartPage();

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            list.SelectedItem = null;
        }

        // After the enrollment: the cards of an enrolled user, else back to the menu.
        async void Close()
        {
            if (Navigation.ModalStack.Count > 0) await Navigation.PopModalAsync();
            if (SS.DebitUser) await RestartPage();
            else await Navigation.PopAsync();
        }
    }

    public partial class DebitCardEnrollNewUserPage
    {
        // The offer: what card management does, the terms to accept, or not now.
        internal DebitCardEnrollNewUserPage Build()
        {
            Title = DebitCardResources.FirstTimeUserHeaderText;
            var start = new Button { Text = DebitCardResources.GetStartedButtonText };
            start.Clicked += async (s, e) =>
            {
                var terms = new DebitCardManagementTermPage(DebitCardResources.TermsAndConditions) { Nonce = DebitCardServices.Nonce };
                terms.Closed += accepted => { if (accepted) { SS.DebitUser = true; OnExited(new DebitCardEnrollNewUserEventArgs(true)); } };
                await Navigation.PushModalAsync(terms);
            };
            var later = new Button { Text = DebitCardResources.ExitText };
            later.Clicked += (s, e) => OnExited(new DebitCardEnrollNewUserEventArgs(false));
            Content = new StackLayout { Children = { new Label { Text = DebitCardResources.FirstTimeUserHeaderText, FontAttributes = FontAttributes.Bold },
                new Label { Text = DebitCardResources.FirstTimeUserBulletItem1 }, new Label { Text = DebitCardResources.FirstTimeUserBulletItem2 }, new Label { Text = DebitCardResources.FirstTimeUserBulletItem3 }, start, later } };
            return this;
        }
    }

    public partial class DebitCardManagementTermPage
    {
        string nonce, serverURL;
        bool accepted;
        internal event Action<bool> Closed;

        // The terms, to accept (enrolls the user) or leave.
        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (Content != null) return;
            Title = DebitCardResources.TermsAndConditions;
            var accept = new Button { Text = DebitCardResources.ApplyText, AutomationId = "AcceptTerms" };
            accept.Clicked += async (s, e) =>
            {
                var request = new DebitCardManagementEnrollmentRequest { Nonce = nonce, Decision = new Enum<OptInDecision>(OptInDecision.Accept) };
                await new DebitCardClient(this).EnrollPersonalization(request, (m, r) => { accepted = r.Success; AcceptedTerms(m, r); });
                if (accepted) Next_BlockingClicked(s, e);
            };
            var cancel = new Button { Text = DebitCardResources.CancelText };
            cancel.Clicked += Toolbar_BlockingClicked;
            Content = new ScrollView { Content = new StackLayout { Children = { new Label { Text = DebitCardResources.TermsAndConditionsText }, new Label { Text = DebitCardResources.TermsAndConditionDisclaimerText }, accept, cancel } } };
        }

        async void Close()
        {
            await Navigation.PopModalAsync();
            Closed?.Invoke(accepted);
        }
    }

    public partial class DebitCardSetTransactionLimitPage
    {
        long paypointMax;
        internal TaskCompletionSource<decimal?> Result { get; } = new TaskCompletionSource<decimal?>();
        DebitCardSetTransactionLimitViewModel Model => (DebitCardSetTransactionLimitViewModel)BindingContext;

        void Entry_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (BindingContext == null) return;
            Model.DollarLimit = entry.Text?.TrimStart('$');
            Model.SEntryField_TextChanged(sender, e);
            ErrorLabel.IsVisible = false;
        }

        // A limit in range closes the dialog with it; one outside is refused with the range.
        void Confirm_Clicked(object sender, EventArgs e)
        {
            if (!Model.Accepted)
            {
                ErrorLabel.Text = string.Format(DebitCardResources.LimitErrorText, 5m.ToString("C", CultureInfo.GetCultureInfo("en-US")), Model.Balance.Available.ToString("C", CultureInfo.GetCultureInfo("en-US")));
                ErrorLabel.IsVisible = true;
                return;
            }
            Result.TrySetResult(Model.Limit);
            Close();
        }

        void Cancel_Clicked(object sender, EventArgs e) { Result.TrySetResult(null); Close(); }
    }

    public partial class DebitCardPerTransactionLimitInfoPage
    {
        readonly DialogScrollView scrollViewer = new DialogScrollView();

        // The dialog's own body goes in before the base dialog would fill an empty page.
        protected override void OnAppearing()
        {
            if (Content == null)
            {
                var close = new Button { Text = DebitCardResources.CloseText };
                close.Clicked += (s, e) => Close();
                Content = new StackLayout { Children = { new Label { Text = DebitCardResources.PerTransactionLimitInfoTitle, FontAttributes = FontAttributes.Bold }, scrollViewer, close } };
            }
            base.OnAppearing();
        }
    }

    public partial class DebitCardDetailsPage
    {
        protected override void OnAppearing()
        {
            base.OnAppearing();
            terms.ClickedUrl = Label_Clicked;
        }
    }
}

namespace RalreLia.DebitCards.ViewModels
{
    public partial class BaseDebitCardViewModel
    {
        public class CardBalance { public decimal Available { get; set; } }

        // The card account's balance the limit is held to.
        public CardBalance Balance { get; set; } = new CardBalance();

        protected bool SetProperty<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string name = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(name);
            return true;
        }
    }

    public partial class DebitCardSetTransactionLimitViewModel
    {
        internal bool Accepted => _IsAcceptButtonEnabled && _PerTransactionLimit != null;
        internal decimal? Limit => _PerTransactionLimit;
    }

    // A command the card list awaits.
    public class CardSelectedCommand
    {
        readonly Func<DebitCardSummary, Task> execute;
        public CardSelectedCommand(Func<DebitCardSummary, Task> execute) { this.execute = execute; }
        public Task Execute(DebitCardSummary card) => execute(card);
    }

    public partial class DebitCardMainManageViewModel
    {
        INavigationService animatedNavigationService;
        DelegateCommand<DebitCardSelectionViewCell> profileSelectedCommand;
        UserDebitCards pendingCard;
        CardSelectedCommand cardItemSelectedCommand;

        public CardSelectedCommand CardItemSelectedCommand => cardItemSelectedCommand ??= new CardSelectedCommand(OpenCard);

        internal void Load(List<UserDebitCards> cards)
        {
            Cardlist = cards;
            OnNavigatedTo(new NavigationParameters());
        }

        // A card opens after the second-factor check when the bank asks for it.
        async Task OpenCard(DebitCardSummary summary)
        {
            var card = cardlist.FirstOrDefault(c => c.LogicalId == summary.Card.Reference);
            if (card == null) return;
            if (DebitCardServices.IsDebitCardSecondFactorOn && !global::RalreLia.Settings.AccountDebitCardSettings.AcceptedAddtionalFactorOfAuthentication)
            {
                pendingCard = card;
                MessagingCenter.Unsubscribe<global::RalreLia.Messages.MessageSender<Pages.WhereToSendMoneyViewModel>>(this, global::RalreLia.Messages.MessageSender.to_WhereToSendMoneyViewModel_Refresh_DebitCards_msg);
                MessagingCenter.Subscribe<global::RalreLia.Messages.MessageSender<Pages.WhereToSendMoneyViewModel>>(this, global::RalreLia.Messages.MessageSender.to_WhereToSendMoneyViewModel_Refresh_DebitCards_msg, async s => await Navigate(pendingCard));
                var page = new global::RalreLia.Views.DebitCards.AccountDebitCardSecondFactorPage();
                page.BindingContext = new Pages.AccountDebitCardSecondFactorViewModel(page.Navigation);
                await Application.Current.MainPage.Navigation.PushModalAsync(page);
                return;
            }
            await Navigate(card);
        }

        Task Navigate(UserDebitCards card) => animatedNavigationService.NavigateAsync(RouteNames.DebitCards.DEBIT_CARD_PROFILE_PAGE,
            new NavigationParameters { { KnownNavigationParameters.DebitCardProfileSelectedCard, card }, { KnownNavigationParameters.DebitCardProfilePreviouslySelectedCardIndex, cardlist.IndexOf(card) } });

        public void TermsAndConditionsPressed() => _ = Application.Current.MainPage.Navigation.PushModalAsync(new DebitCardManagementTermPage(DebitCardResources.TermsAndConditions) { Nonce = DebitCardServices.Nonce });
    }

    public partial class DebitCardDetailsPageViewModel
    {
        decimal? pendingLimit;

        public string CardName => SelectedDebitCard?.Title;
        public string AccountText => SelectedDebitCard?.AccountLabelWithBalance;
        public string InternationalText => DebitCardOptions.InternationalStatus[DebitCardService.GetCardState(SelectedDebitCard?.Protection?.Trip.TripStatus ?? VendorId.Hub)].Text;
        public string LimitText => DebitCardResources.PerTransactionLimitText + ": " + (_IsSaveButtonEnabled ? Money(pendingLimit) : Money(SelectedDebitCard?.Protection?.Limit));

        static string Money(decimal? amount) => amount == null ? DebitCardResources.NotSetText : amount.Value.ToString("C", CultureInfo.GetCultureInfo("en-US"));

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            if (parameters.TryGetValue(KnownNavigationParameters.DebitCardProfileSelectedCard, out UserDebitCards card)) SelectedCard = card;
            MessagingCenter.Unsubscribe<DebitCardsMessage>(this, nameof(DebitCardsMessage));
            MessagingCenter.Subscribe<DebitCardsMessage>(this, nameof(DebitCardsMessage), m => Refresh());
            Refresh();
        }

        public override void Destroy()
        {
            MessagingCenter.Unsubscribe<DebitCardsMessage>(this, nameof(DebitCardsMessage));
            base.Destroy();
        }

        void Refresh()
        {
            foreach (var name in new[] { nameof(CardName), nameof(AccountText), nameof(CardStatusText), nameof(CardOnOffTitle), nameof(InternationalText), nameof(LimitText) })
                OnPropertyChanged(name);
        }

        string GetCardStatusText(DebitCardState state) => state == DebitCardState.On ? DebitCardResources.CardStatusOn : state == DebitCardState.Off ? DebitCardResources.CardStatusOff : DebitCardResources.CardRestricted;

        string GetCardUpdatedMessage(DebitCardState state) => state == DebitCardState.Off ? DebitCardResources.DebitCardOffToastMessage : DebitCardResources.DebitCardOnToastMessage;

        void SetLimit_Canceled(object sender, SytadorDialogEventArgs e) => _ = NavigationService.ClearPopupStackAsync();

        // The list hears that the card changed when the user goes back.
        void GetExitToCallerResult()
        {
            if (!exitToCaller.ContainsKey("CardUpdated")) exitToCaller.Add("CardUpdated", SelectedDebitCard);
        }

        // Asks for a limit between $5 and the account's available balance; it is sent on Save.
        async Task SetLimitAction()
        {
            if (SelectedDebitCard == null) return;
            var protection = SelectedDebitCard.Protection;
            CommonAccountsFlow.DebitCardLimit = new CommonAccountsFlow.CardLimit { AvailableBalance = protection.Available, DebitCardLimitBalance = (long)protection.Available };
            string current = protection.Limit?.ToString(CultureInfo.InvariantCulture);
            var model = new DebitCardSetTransactionLimitViewModel(current) { Balance = new BaseDebitCardViewModel.CardBalance { Available = protection.Available } };
            var dialog = new DebitCardSetTransactionLimitPage(current) { BindingContext = model };
            await CardPopups.Show(dialog);
            var limit = await dialog.Result.Task;
            if (limit == null) return;
            pendingLimit = limit;
            PerTransactionLimit = limit;
            DollarLimit = Money(limit);
            IsSaveButtonEnabled = true;
            Refresh();
        }

        Task RemoveLimitAction()
        {
            pendingLimit = null;
            PerTransactionLimit = null;
            IsSaveButtonEnabled = true;
            Refresh();
            return Task.CompletedTask;
        }

        async Task SaveAction()
        {
            if (!_IsSaveButtonEnabled || SelectedDebitCard == null) return;
            CoreMethods.ShowLoader();
            await client.Update(new DebitCardManagementRequest { Card = SelectedDebitCard.LogicalId, Limit = pendingLimit ?? 0 }, LimitSaved, OnApiGeneralError, CoreMethods.HideLoader);
        }

        void LimitSaved(Api<DebitCardResponse> message, DebitCardResponse response)
        {
            DebitCardAPIService.UpdateCardState(response, null);
            IsSaveButtonEnabled = false;
            GetExitToCallerResult();
            Refresh();
        }

        Task CancelAction() => NavigationService.GoBackAsync(exitToCaller);

        Task InfoAction() => CardPopups.Show(new DebitCardPerTransactionLimitInfoPage());
    }
}

namespace RalreLia.Settings
{
    public static class AccountDebitCardSettings
    {
        // The user went through the debit cards' additional factor of authentication this session.
        public static bool AcceptedAddtionalFactorOfAuthentication { get; set; }

        static object session;

        // A new sign-in asks again.
        internal static void ForSession(object account)
        {
            if (!ReferenceEquals(session, account)) AcceptedAddtionalFactorOfAuthentication = false;
            session = account;
        }
    }
}

namespace RalreLia.Messages
{
    public static class MessageSender
    {
        public const string to_WhereToSendMoneyViewModel_Refresh_DebitCards_msg = "to_WhereToSendMoneyViewModel_Refresh_DebitCards_msg";
    }

    public class MessageSender<T>
    {
        public static MessageSender<T> Instance { get; } = new MessageSender<T>();
    }
}

namespace RalreLia.Pages
{
    // The send-money page's view model, told when the debit cards change (its feature brings the rest).
    public partial class WhereToSendMoneyViewModel { }

    public static class BaseViewModel
    {
        // The page's navigation is the view model's own: nothing is shared.
        public static void InitVM(object viewModel) { }
    }
}
