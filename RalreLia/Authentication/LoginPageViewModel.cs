// The login page's view model (missing from the first commit), written from what LoginPage and ViewModelBase call.
using System;
using System.Threading.Tasks;
using Enterprise.Security.Authentication;
using Plugin.Fingerprint;
using Prism.Navigation;
using RalreLia.Services;
using RalreLia.ViewModels;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace RalreLia.Authentication
{
    public class LoginPageViewModel : ViewModelBase
    {
        public const string MESSAGE_MODAL_PAGE = "MessageModalPage";

        string username = "", password = "", errorMessage;
        bool hasError, isAuthenticating;

        public LoginPageViewModel(INavigationService navigationService) : base(navigationService)
        {
            Title = "Sign In";
            PressLogInCommand = new AsyncCommand(PressLogIn, allowsMultipleExecutions: false);
        }

        public string Username { get => username; set => SetProperty(ref username, value ?? ""); }
        public string Password { get => password; set => SetProperty(ref password, value ?? ""); }
        public string ErrorMessage { get => errorMessage; set => SetProperty(ref errorMessage, value); }
        public bool HasError { get => hasError; set => SetProperty(ref hasError, value); }
        public bool IsAuthenticating { get => isAuthenticating; set => SetProperty(ref isAuthenticating, value); }

        public ConnectionFailureViewModel ConnectionFailureViewModel { get; } = new ConnectionFailureViewModel();
        public AsyncCommand PressLogInCommand { get; }
        public AsyncCommand ForgotPasswordCommand => new AsyncCommand(() => NavigationService.NavigateAsync("ForgotPasswordPage"));
        public Api<AuthenticationResponse>.CallContext ApiMessage { get; set; }
        public bool IsExpressLogin => ApiMessage == Api<AuthenticationResponse>.CallContext.ExpressLogin;
        public bool IsResolveVisible { get; set; }
        public bool IsCrossFingerprintSupport { get; set; }
        public bool SupressPanic { get; set; }
        public bool ResetAPI { get; set; }
        public int PinLength { get; set; }
        public int UserLogonResult { get; set; }
        public string CurrentRequestId { get; set; }

        public string AlertFailureMessage => "We could not verify your account information. {0}";
        public string PasswordMessage => "Enter your password.";
        public string AccountLockedLanguage => "Your account is locked. Please call";
        public string AccountLockedLanguage2 => "to unlock it.";
        public string InvalidUserNamePassword => "The user name or password you entered is incorrect.";
        public string InvalidAccountAndPassword => "This account cannot sign in. Please contact the bank.";
        public string InvalidCoreCustomerId => "Your customer profile has expired. Please contact the bank.";
        public string TempPasswordNetBankerExpired => "Your temporary password has expired.";
        public string GenericMessageV2 => "We are unable to sign you in right now. Please try again later.";

        async Task PressLogIn()
        {
            HasError = false;
            ApiMessage = Api<AuthenticationResponse>.CallContext.Login;
            await Authenticate();
        }

        public async void ExecuteAuthentication() => await Authenticate();

        async Task Authenticate()
        {
            if (IsExpressLogin)
            {
                // Fingerprint sign-in: the device's enrolled token stands for the password.
                Username = LoginModel.GetValue(Constant.Storage.ThumbPrintUsername, Storage.Encrypted);
                var finger = await new BioMetrics.BioMetricService().AuthenticateCurrentUserAsync();
                ApiMessage = Api<AuthenticationResponse>.CallContext.Login;
                if (!finger.Success) { ShowError(finger.ErrorMessage); return; }
                IsAuthenticating = true;
                await new AuthenticationClient().initiateBiometricLogin(Username, LoginModel.GetValue(Constant.BiometricStorage.Token, Storage.Encrypted));
                return;
            }
            IsAuthenticating = true;
            await new AuthenticationClient().authenticate(Username, Password, IsCrossFingerprintSupport, await GetUseFingerPrintToLogin());
        }

        void ShowError(string message)
        {
            ErrorMessage = message;
            HasError = !string.IsNullOrEmpty(message);
        }

        public Task<int> GetPinLength() => new LoginModel().GetPinLength();
        public Task<bool> GetUseFingerPrintToLogin() => Task.FromResult(Preferences.Get(Constant.Setting.UseFingerPrintToLogin, false));
        public Task<int> GetInstallOccurred() => Task.FromResult(Preferences.Get(Constant.Setting.InstallOccurred, 1));
        public Task<int> GetIsWaitingOn() => Task.FromResult(int.TryParse(LoginModel.GetValue(Constant.Storage.IsWaitingOn, Storage.Global), out int v) ? v : 0);
        public Task SavePassword() => new LoginModel().SetValue(Constant.Storage.ThumbPrintPassword, Password, Storage.Encrypted);
        public Task RefreshCookies() => Task.CompletedTask;
        public Task<bool> RefreshChallengeProcessing() => Task.FromResult(App.Account?.Challenges == null || App.Account.Challenges.Count == 0);
        public Task UpdateUserResultInDatabase(AuthenticationResult result) => new LoginModel().SetValue(Constant.Setting.IsPasswordChangeRequired, (int)result, Storage.Global);

        // Keeps the outcome of a sign-in: the session on success, the message for the user otherwise.
        public Task<bool> AuthenticationResultSaveLogContent(AuthenticationResponse response)
        {
            UserLogonResult = (int)response.UserResult;
            if (LoginPage.ShowChallenge(response)) { Device.BeginInvokeOnMainThread(() => IsAuthenticating = false); return Task.FromResult(false); }
            bool valid = response.UserResult == AuthenticationResult.Authenticated;
            App.Account = valid ? response : null;
            Device.BeginInvokeOnMainThread(() =>
            {
                IsAuthenticating = false;
                ShowError(valid ? null : MessageFor(response));
            });
            return Task.FromResult(valid);
        }

        string MessageFor(AuthenticationResponse response)
        {
            switch ((AuthenticationResponse.Status)response.UserResult)
            {
                case AuthenticationResponse.Status.Locked: return AccountLockedLanguage + " 1-800-555-0199 " + AccountLockedLanguage2;
                case AuthenticationResponse.Status.InvalidUserNamePassword: return InvalidUserNamePassword;
                case AuthenticationResponse.Status.InvalidAccountAndPassword: return InvalidAccountAndPassword;
                case AuthenticationResponse.Status.InvalidCoreCustomerId: return InvalidCoreCustomerId;
                case AuthenticationResponse.Status.TempPasswordExpired: return TempPasswordNetBankerExpired;
                default: return string.IsNullOrEmpty(response.Message) ? GenericMessageV2 : response.Message;
            }
        }

        public Task BeginNavigationTransitionToProduction()
        {
            if (App.Account == null) return Task.CompletedTask;
            return Device.InvokeOnMainThreadAsync(() => App.Instance.ShowSignedIn(App.Account));
        }

        public void OpenBankLocator() => NavigationService.NavigateAsync("LocationsPage");
    }
}
