// What the login page and the authentication client call that nobody declares.
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Enterprise.Security;
using Enterprise.Security.Authentication;
using RalreLia.Services;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace RalreLia.Authentication
{
    internal partial class AuthenticationClient
    {
        // The sign-in service's operations, shared with the bank server.
        internal static class endPoint
        {
            internal const string SIGNIN = "rest/authentication/signin";
            internal const string SIGNOUT = "rest/authentication/signout";
            internal const string BIOMETRICLOGIN = "rest/authentication/biometric";
            internal const string SIGNINADVANCE = "rest/authentication/advance";
            internal const string PASSWORD = "rest/authentication/password";
            internal const string PASSWORDCHANGE = "rest/authentication/password/change";
        }

        internal Task signOut() => Post<AuthenticationResponse>(endPoint.SIGNOUT, null, null);

        void ProcessResponse_NewPassword(Api<MessageResponse> message, MessageResponse response)
        {
            if (response.Success) SecurityProvider.UpdateCredentials(username: SecurityProvider.Username, password: message.RequestSent?.Password);
        }
    }

    // The credentials of the session being signed in.
    internal static class SecurityProvider
    {
        internal static string Username { get; private set; }
        internal static string Password { get; private set; }
        internal static string TenantId { get; private set; }
        internal static SecurityToken GivenAuthenticationToken { get; set; }

        internal static void UpdateCredentials(string username, string password, string tenantId = null)
        {
            Username = username;
            Password = password;
            TenantId = tenantId ?? TenantId;
        }

        internal static void Clear() { Username = Password = null; GivenAuthenticationToken = null; }
    }

    internal static class RequestProvider
    {
        // An accepted sign-in needs no further step: the session is authenticated and the request let go.
        internal static void advanceAuthentication(bool bAccept, bool bUserAgreement, ref dynamic authenticationRequest)
        {
            if (bAccept && !bUserAgreement)
            {
                ApiCommon.Authenticated = true;
                authenticationRequest = null;
            }
        }
    }

    public enum Storage { Global, App, Encrypted }

    public partial class LoginPage
    {
        public enum Page { LoginPage }

        const double FingerPrintHeightRequest = 60;
        const double FingerPrintWidthRequest = 260;

        LoginPageViewModel _viewModel;
        readonly LoginModel _model = new LoginModel();

        string Sytador_Phone_Number() => " 1-800-555-0199 ";
    }

    // The login page's device store (settings kept between runs).
    public class LoginModel
    {
        public bool RedirectFailedQueries { get; set; }
        public LoginPage.Page CameFrom { get; set; }

        // The length of the PIN registered on this device; without one, the length of what the user typed (no PIN check).
        public Task<int> GetPinLength()
        {
            int length = Preferences.Get(Constant.Setting.PinLength, 0);
            return Task.FromResult(length > 0 ? length : (Application.Current?.VisiblePage?.BindingContext as LoginPageViewModel)?.Password?.Length ?? 0);
        }

        public Task SetValue(string key, object value, Storage storage)
        {
            var name = storage + "." + key;
            if (storage == Storage.Encrypted)
            {
                Preferences.Remove(name);
                if (value == null) { SecureStorage.Remove(name); return Task.CompletedTask; }
                return SecureStorage.SetAsync(name, value.ToString());
            }
            Preferences.Set(name, value?.ToString());
            return Task.CompletedTask;
        }

        public Task SetValueWithKey(string key, object value, Storage storage) => SetValue(key, value, storage);

        public static string GetValue(string key, Storage storage)
        {
            var name = storage + "." + key;
            return (storage == Storage.Encrypted ? SecureStorage.GetAsync(name).GetAwaiter().GetResult() : null) ?? Preferences.Get(name, (string)null);
        }
    }

    public class ConnectionFailureViewModel : Prism.Mvvm.BindableBase
    {
        bool isVisible, hideAlert = true;
        string title, message;
        public bool IsVisible { get => isVisible; set => SetProperty(ref isVisible, value); }
        public bool HideAlert { get => hideAlert; set => SetProperty(ref hideAlert, value); }
        public string Title { get => title; set => SetProperty(ref title, value); }
        public string Message { get => message; set => SetProperty(ref message, value); }
        public string BaseMessage { get; set; }
        public object ApiRequest { get; set; }
        public bool UseRetry { get; set; } = true;
        public bool BypassErrorMessage { get; set; }
        public bool CheckNetwork { get; set; }
        public Uri GetUpdateUrl() => new Uri(Constants.OnlineBanking);
    }
}

namespace RalreLia
{
    public static partial class Constant
    {
        public static class Storage
        {
            public const string IsWaitingOn = "IsWaitingOn";
            public const string FormLoginUsername = "FormLoginUsername";
            public const string ThumbPrintUsername = "ThumbPrintUsername";
            public const string ThumbPrintPassword = "ThumbPrintPassword";
        }

        public static class Setting
        {
            public const string IsPasswordChangeRequired = "IsPasswordChangeRequired";
            public const string PinLength = "PinLength";
            public const string InstallOccurred = "InstallOccurred";
            public const string UseFingerPrintToLogin = "UseFingerPrintToLogin";
        }
    }
}

namespace RalreLia.Controls
{
    public class SytadorDialogButton
    {
        public Color BackgroundColor { get; set; }
        public Color Color { get; set; }
        public string FontCustom { get; set; }
        public double Font { get; set; }
        public string Text { get; set; }
    }

    // The wait indicator and its message dialog.
    public static class Waiting
    {
        public static bool IsShown { get; private set; }
        public static void ShowLoader() => IsShown = true;
        public static void HideLoader() => IsShown = false;
        public static void Close() => IsShown = false;

        public static void ShowDialog(string title, SytadorDialogButton[] buttons, string message)
        {
            Close();
            var page = Application.Current.VisiblePage ?? Application.Current.MainPage;
            Device.BeginInvokeOnMainThread(() => page.DisplayAlert(title, message, buttons.FirstOrDefault()?.Text ?? "OK"));
        }
    }
}
