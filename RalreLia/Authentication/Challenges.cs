// What the sign-in challenge pages and the forgot-password pages call that nobody declares.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Enterprise.Security.Authentication;
using Enterprise.Security.Authentication.Challenges;
using Prism.Navigation;
using RalreLia.Authentication.WildCardStacks;
using RalreLia.Services;
using RalreLia.ViewModels;
using Prism.Events;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace RalreLia
{
    public partial class App
    {
        // The signed-in session goes on to the main menu (after its challenges).
        internal async Task<INavigationResult> ShowSignedIn(AuthenticationResponse response)
        {
            Account = response;
            var menu = await NavigationService.NavigateAsync("/NavigationPage/" + nameof(MainMenuPage));
            string module = null;
            StrongMFAStatus status = null;
            if (!SecurityPage.Settings.IsMFAEnabled(ref module, ref status))
                return await NavigationService.NavigateAsync(nameof(SecurityPage.MFARequiredPage), new NavigationParameters { { SecurityPage.KeyConstants.sModule, module }, { SecurityPage.KeyConstants.MFAStatus, status } });
            return menu;
        }

        internal Task<INavigationResult> Navigate(string path, INavigationParameters parameters = null) => NavigationService.NavigateAsync(path, parameters);
        internal Task<INavigationResult> GoBack() => NavigationService.GoBackAsync();
    }
}

namespace RalreLia.Authentication
{
    public enum ForgotPasswordMode { SignonMode, ResetMode }

    // A password typed by the user, kept apart from plain strings.
    public class SecurePassword
    {
        public SecurePassword(string value) { Value = value; }
        internal string Value { get; }
    }

    internal partial class AuthenticationClient
    {
        string recoveryPrincipal;

        internal AuthenticationClient(string endPoint, string culture) : this((Page)null) { }

        internal event Action<object, AuthenticationResponse> PasswordRecoveryResponseReady;
        internal ForgotPasswordMode ForgotPasswordMode { get; set; } = ForgotPasswordMode.ResetMode;

        internal Task RequestTemporaryPassword(string principal)
        {
            recoveryPrincipal = principal;
            return requestPasswordRecovery(principal);
        }

        internal void OnPasswordRecovery(AuthenticationResponse response) => PasswordRecoveryResponseReady?.Invoke(this, response);
        internal bool ValidatePasswordRecoveryResponse(AuthenticationResponse response) => response.Success;
        internal void PasswordTempKeyResendMsgDialog() => ApiClientBase.Alert("Temporary Password", "Enter the temporary password we e-mailed to you.");
        internal Task SetTemporaryPasswordForResetMode(SecurePassword password) => authenticateWithTempPassword(recoveryPrincipal, password.Value);
        internal string RecoveryPrincipal => recoveryPrincipal;
    }

    // The challenge the server issued: shows the stack view for it and sends the user's answer.
    public partial class WildCardChallengePage : IApiFinalize<AuthenticationResponse>
    {
        AuthenticationResponse response;
        // What follows the last challenge: the menu, or the step that began the sign-in (the forgot-password form's new password).
        internal Func<AuthenticationResponse, Task> Passed { get; set; } = answer => App.Instance.ShowSignedIn(answer);
        CredentialsChallenge Current => response?.Challenges?.OfType<CredentialsChallenge>().FirstOrDefault();

        private void InvokeTableView(List<List<string>> rows)
        {
            var challenge = Current;
            if (challenge == null) return;
            var client = new AuthenticationClient(this);
            Header.Text = challenge.Subject;
            ErrorLabel.Text = response.Success ? null : response.Message;
            AgreementStack.IsVisible = challenge.Type == "agreement";
            AgreementText.Text = challenge.Explanation;
            if (challenge.Type == "question")
            {
                var view = new SecurityQuestionStackView { SecurityQuestion = challenge.Subject };
                view.ContinueCommand = new AsyncCommand(() => client.advanceAuthentication(challenge, view.Answer), allowsMultipleExecutions: false);
                StackHost.Content = view.Refresh();
            }
            else if (challenge.Type == "otp" && !challenge.Sent)
            {
                var view = new SMSEmailStackView();
                var section = new TableSection(challenge.Subject);
                foreach (var option in challenge.Options ?? new ChallengeOptionCollection())
                    section.Add(new TextCell { Text = option.Description, Command = new AsyncCommand(() => client.advanceAuthentication(challenge, option.Id)) });
                view.LoadTableView(new TableRoot { section });
                StackHost.Content = view;
            }
            else if (challenge.Type == "otp")
            {
                var view = new AccessCodeStackView(challenge.Type) { AccessMessage = response.Success ? challenge.Message : null, IsCantUseVisible = true };
                view.ContinueCommand = new AsyncCommand(() => client.advanceAuthentication(challenge, view.Code), allowsMultipleExecutions: false);
                view.ResendCodeCommand = new AsyncCommand(() => { response.Challenges[0] = new CredentialsChallenge { Id = challenge.Id, Type = challenge.Type, Subject = challenge.Subject, Options = challenge.Options }; InvokeTableView(rows); return Task.CompletedTask; });
                view.CantUseCommand = new AsyncCommand(() => App.Instance.LogoutAndRedirectToLogin());
                StackHost.Content = view.Refresh();
            }
            else if (challenge.Type == "emailoffer") Offers.AddEmailOfferPage.Offer(this, challenge, response);
            else StackHost.Content = null;
        }

        void Accept_Clicked(object sender, EventArgs e) => _ = new AuthenticationClient(this).advanceAuthentication(Current, true);
        void Decline_Clicked(object sender, EventArgs e) => _ = new AuthenticationClient(this).advanceAuthentication(Current, false);

        public void OnApiFinalize(Api<AuthenticationResponse> message, AuthenticationResponse answer) => Device.BeginInvokeOnMainThread(() => Show(answer));

        void Show(AuthenticationResponse answer)
        {
            if (answer.UserResult == AuthenticationResult.Authenticated)
            {
                _ = Passed(answer);
                return;
            }
            if (answer.Challenges?.Count > 0) response = answer;
            else response = new AuthenticationResponse { Success = false, Message = answer.Message, Challenges = response.Challenges };
            OnAppearing();
        }
    }

    public partial class LoginPage
    {
        // A sign-in the server answers with a challenge goes on in the challenge page.
        internal static bool ShowChallenge(AuthenticationResponse response, Func<AuthenticationResponse, Task> passed = null)
        {
            if (response.UserResult != AuthenticationResult.Challenge) return false;
            var page = new WildCardChallengePage(response);
            if (passed != null) page.Passed = passed;
            Device.BeginInvokeOnMainThread(() => Application.Current.MainPage.Navigation.PushModalAsync(page));
            return true;
        }
    }

}

namespace RalreLia.Authentication.WildCardStacks
{
    public partial class SecurityQuestionStackView
    {
        internal string Answer => AnswerEntry.Text;
        internal View Refresh() { QuestionLabel.Text = SecurityQuestion; return this; }
        void Continue_Clicked(object sender, EventArgs e) => ContinueCommand?.ExecuteAsync();
    }

    public partial class AccessCodeStackView
    {
        internal string Code => CodeEntry.Text;
        internal View Refresh() { AccessMessageLabel.Text = AccessMessage; CantUseButton.IsVisible = IsCantUseVisible; return this; }
        void Continue_Clicked(object sender, EventArgs e) => ContinueCommand?.ExecuteAsync();
        void Resend_Clicked(object sender, EventArgs e) => ResendCodeCommand?.ExecuteAsync();
        void CantUse_Clicked(object sender, EventArgs e) => CantUseCommand?.ExecuteAsync();
    }

    public partial class AuthenticatorStackView
    {
        void Continue_Clicked(object sender, EventArgs e) => ContinueCommand?.ExecuteAsync();
        void CantUse_Clicked(object sender, EventArgs e) => CantUseCommand?.ExecuteAsync();
    }

    public partial class BiometricStackView
    {
        void Continue_Clicked(object sender, EventArgs e) => ContinueCommand?.ExecuteAsync();
        void CantUse_Clicked(object sender, EventArgs e) => CantUseCommand?.ExecuteAsync();
    }

    public partial class CantUseNowView
    {
        void CantUse_Clicked(object sender, EventArgs e) => CantUseCommand?.ExecuteAsync();
    }

    public partial class ChangePasswordStackView
    {
        void Continue_Clicked(object sender, EventArgs e) => ContinueCommand?.ExecuteAsync();
    }

    public partial class PasswordStackView
    {
        void Continue_Clicked(object sender, EventArgs e) => ContinueCommand?.ExecuteAsync();
    }
}

namespace RalreLia.Authentication.ForgotPasswordPrism
{
    internal static class NavigationConsts
    {
        internal const string AuthenticationApiEndPoint = "rest/authentication";
        internal const string ApplicationCulture = "en-US";
        internal const string EncryptedKey = "EncryptedKey";
    }

    internal static class AppLog
    {
        internal static void Message(string message) => System.Diagnostics.Trace.WriteLine(message);
    }

    internal static class ResourcesExtension
    {
        static readonly Dictionary<string, string> texts = new Dictionary<string, string> { { "invalid_password_message", "Enter the temporary password we e-mailed to you." } };
        internal static string Translate(string key) => texts.TryGetValue(key, out var text) ? text : key;
    }

    public partial class ForgotPasswordPage : IApiFinalize<AuthenticationResponse>
    {
        public void OnApiFinalize(Api<AuthenticationResponse> message, AuthenticationResponse response) => Device.BeginInvokeOnMainThread(() => ((ForgotPasswordPageViewModel)BindingContext).OnFinalize(message, response));
    }

    public partial class ForgotPasswordChangePasswordPage : IApiFinalize<MessageResponse>
    {
        public void OnApiFinalize(Api<MessageResponse> message, MessageResponse response) => Device.BeginInvokeOnMainThread(() => ((ForgotPasswordChangePasswordPageViewModel)BindingContext).OnPasswordChanged(response));
    }

    public partial class ForgotPasswordPageViewModel
    {
        public ForgotPasswordPageViewModel() : this(new PageNavigationService(null, null)) { }
        public INavigation Navigation { get; set; }
        public View BusyOverlay { get; set; }

        // The recovery answer goes to the page's recovery handler; the temporary password's sign-in (after its challenges, as at the login page) opens the new-password page.
        internal void OnFinalize(Api<AuthenticationResponse> message, AuthenticationResponse response)
        {
            if (message.RequestSent is PasswordRecoveryRequest) client.OnPasswordRecovery(response);
            else if (response.UserResult == AuthenticationResult.Authenticated) _ = ChangePassword();
            else if (!LoginPage.ShowChallenge(response, async _ => { await App.Instance.GoBack(); await ChangePassword(); }))
            { NotValidMessageError = response.Message; IsTempPasswordInValid = true; }
        }

        Task ChangePassword() => App.Instance.Navigate(nameof(ForgotPasswordChangePasswordPage), new NavigationParameters { { NavigationConsts.EncryptedKey, client.RecoveryPrincipal } });
    }

    public partial class ForgotPasswordChangePasswordPageViewModel
    {
        public ForgotPasswordChangePasswordPageViewModel() : this(new PageNavigationService(null, null)) { }
        public INavigation Navigation { get; set; }
        public View BusyOverlay { get; set; }

        // The new password must be given twice; the bank checks its rules.
        Task SuccessfullValidation()
        {
            IsNewPasswordInValid = string.IsNullOrEmpty(_enteredNewPassword);
            IsConfirmPasswordInValid = !IsNewPasswordInValidValue && _enteredNewPassword != _enteredConfirmNewPassword;
            NotValidMessageError = IsNewPasswordInValidValue ? "Enter a new password." : "";
            ConfirmPasswordNotValidMessageError = _IsConfirmPasswordInValid ? "The passwords do not match." : "";
            if (IsNewPasswordInValidValue || _IsConfirmPasswordInValid) return Task.CompletedTask;
            return client.changePassword(_enteredNewPassword);
        }

        bool IsNewPasswordInValidValue => _IsNewPasswordInValid;

        internal void OnPasswordChanged(MessageResponse response)
        {
            if (response.Success) _ = App.Account != null ? App.Instance.LogoutAndRedirectToLogin() : App.Instance.Navigate("/" + nameof(LoginPage));
            else { IsNewPasswordInValid = true; NotValidMessageError = response.Message; }
        }

        // Opened from the menu's Security (a signed-in session): Cancel goes back there, a change ends the session as Logout does.
        Task OnCancelCommand() => App.Account != null ? App.Instance.GoBack() : App.Instance.Navigate("/" + nameof(LoginPage));

        Task TextChangeCommand()
        {
            IsNewPasswordInValid = IsConfirmPasswordInValid = false;
            return Task.CompletedTask;
        }
    }
}

namespace RalreLia.ViewModels
{
    public enum StrongMFAState { None, Required, Enrolled }

    public partial class ViewModelBase
    {
        protected void SetTitle(string title, bool showBack = false) => Title = title;
        protected void ShowLoading() => IsBusy = true;
        protected void HideLoading() => IsBusy = false;
        protected void OnResponse(AuthenticationResponse response) => IsBusy = false;
        protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null) => RaisePropertyChanged(propertyName);
    }
}

namespace RalreLia.SecurityPage
{
    // Asks the MFA-required pop-up to read the strong-MFA status again.
    public class MFARequiredModel
    {
        public bool MBRefresh { get; set; }
    }

    public class MFARequiredPopUpEvent : PubSubEvent<MFARequiredModel> { }
    public class MFAConfirmationRequestEvent : PubSubEvent<EventArgs> { }

    public partial class MFARequiredPage : ContentPage
    {
        public MFARequiredPage() { InitializeComponent(); }
    }

    internal static class ServiceContainer
    {
        internal static T Resolve<T>() => (T)App.Instance.Container.Resolve(typeof(T));
    }

    internal static class KeyConstants
    {
        internal const string sModule = "sModule";
        internal const string MFAStatus = "MFAStatus";
        internal const string Number = "Number";
    }

    internal static class AppConstants
    {
        internal const string Default = "Default", ActivateSMS = "ActivateSMS", VerifyEmail = "VerifyEmail", WaitingPeriodEmail = "WaitingPeriodEmail", StartEmail = "StartEmail";
        internal const string CreditScoreMessage = "CreditScoreMessage", Elnefen = "Elnefen", LoginPage = "LoginPage", ActivateMyAccessMobileNumber = "Activate My Mobile Number";
    }

    // The session's strong-MFA state, as the bank reported it at sign-in.
    internal static class Settings
    {
        internal const string StrongMFAMessage = "StrongMFA";
        internal static string StrongMFAStatus { get; set; }
        internal static bool VerifedEmail, EmailVerificationInProgress, IsSMSMFAEnrolled, IsSMSMFA, IsMobileNumberOnRecord, IsCreditScoreEnabled, IsDefaultTopLineVisible, IsWaitingPeriodVisible, IsVerifiedEmail;

        // False (with the module to show and the status) when the bank asks for strong MFA.
        internal static bool IsMFAEnabled(ref string sModule, ref StrongMFAStatus status)
        {
            var message = App.Account?.Messages?.FirstOrDefault(m => m.Type == StrongMFAMessage);
            if (message == null) return true;
            sModule = string.IsNullOrEmpty(sModule) ? AppConstants.Default : sModule;
            status = status ?? new StrongMFAStatus { Message = message.Message, State = StrongMFAState.Required, sStrongMFAStatus = StrongMFAState.Required.ToString(), IsDefaultTopLineVisible = true };
            return false;
        }
    }

    public partial class MFARequiredPageViewModel
    {
        // Its constructor gives the base no navigation service: the app's navigates from the page shown.
        Task ToolBarCommandButton() => App.Instance.GoBack();
        Task SetupSMs() => App.Instance.Navigate("ContactInfoSMSLandingPage");
        Task VerifySMs() => SetupSMs();
        Task VerifyEmail() => App.Instance.Navigate("ContactInfoLandingPage");
        Task MFADelegate(string module) => module == AppConstants.VerifyEmail ? VerifyEmail() : SetupSMs();
    }
}

namespace RalreLia.ViewModels
{
    public partial class StrongMFAStatus
    {
        public string sStrongMFAStatus { get; set; }
        public bool VerifiedEmail { get; set; }
        public bool EmailVerificationInProgress { get; set; }
        public bool EmailVerificationInProgressStatus { get; set; }
        public bool smsVerificationStatus { get; set; }
        public bool IsSMSMFAEnrolled { get; set; }
        public bool IsSMSMFA { get; set; }
        public bool IsMobileNumberOnRecord { get; set; }
        public bool IsCreditScorePopup { get; set; }
        public bool IsDefaultTopLineVisible { get; set; }
        public bool IsWaitingPeriodVisible { get; set; }
        public bool IsVerifiedBanner { get; set; }
        public string FreemiumTopLine { get; set; }
        public string unMaskedPhone { get; set; }
        public string MaskedPhone { get; set; }
    }
}
