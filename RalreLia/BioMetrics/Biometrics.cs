// What fingerprint sign-in calls that nobody declares: the fingerprint prompt, the enrolment calls, the security page's settings.
using System;
using System.Threading.Tasks;
using Enterprise.Security.Authentication.Credentials;
using Enterprise.ServiceModel;
using Plugin.Fingerprint;
using Plugin.Fingerprint.Abstractions;
using Prism.Mvvm;
using RalreLia.Authentication;
using RalreLia.BioMetrics;
using RalreLia.Services;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Forms;

[assembly: Dependency(typeof(BiometricsService))]

namespace RalreLia
{
    public static partial class Constant
    {
        public const double FontSizeSmall = 14;

        public static class BiometricStorage
        {
            public const string Token = "BiometricToken";
            public const string Id = "BiometricId";
        }
    }
}

namespace RalreLia.Services
{
    public interface IBiometricsService
    {
        bool IsBiometricsAvailable();
        bool IsBiometricsEnabled();
    }

    // A bank call: where it goes and what it sends.
    public class ApiCall<T>
    {
        public string Location { get; set; }
        public object Request { get; set; }
    }

    public static class WealthApi
    {
        const string Biometric = "rest/authentication/biometric/";
        public static ApiCall<UserCredentialResponse> RegisterAuthenticationTokenAsync(UserCredentialCreation credentials) => new ApiCall<UserCredentialResponse> { Location = Biometric + "enroll", Request = credentials };
        public static ApiCall<UserCredentialResponse> UnregisterAuthenticationTokenAsync(string id) => new ApiCall<UserCredentialResponse> { Location = Biometric + "unenroll", Request = new UserCredentialCreation { Key = id } };
        public static ApiCall<UserCredentialResponse> RetrieveAuthenticationTokenBySearchTermsAsync() => new ApiCall<UserCredentialResponse> { Location = Biometric + "search" };
        public static ApiCall<UserCredentialSearchResponse> HypermediaSearchAsync() => new ApiCall<UserCredentialSearchResponse> { Location = Biometric + "search" };
    }

    abstract partial class ApiClientBase
    {
        // Sends the call; success or error follows the answer, finalize always.
        protected async Task ApiCallAsync<T>(ApiCall<T> call, bool showLoading, ApiCallback<T> success, Action<Api<T>, Exception> error, ApiCallback<T> finalize) where T : IAck, new()
        {
            var message = await Send(Create<T>(System.Net.Http.HttpMethod.Post, call.Location, call.Request), null, showLoading, finalize);
            if ((message.Response as Ack)?.Success == true) success?.Invoke(message, message.Response);
            else error?.Invoke(message, null);
        }
    }
}

namespace RalreLia.BioMetrics
{
    // This device: a sensor as the fingerprint plug-in reports it; fingerprint sign-in on once enrolled.
    public class BiometricsService : IBiometricsService
    {
        public bool IsBiometricsAvailable() => CrossFingerprint.Current.IsAvailableAsync().GetAwaiter().GetResult();
        public bool IsBiometricsEnabled() => Preferences.Get(Constant.Setting.UseFingerPrintToLogin, false);
    }

    public partial class BiometricsResult
    {
        public FingerprintAuthenticationResult? AuthenticationResult { get; set; }
        public string Reference { get; set; }
    }

    public class BioMetricService
    {
        // Asks the user for a fingerprint.
        public async Task<BiometricsResult> AuthenticateCurrentUserAsync()
        {
            var result = await CrossFingerprint.Current.AuthenticateAsync(new AuthenticationRequestConfiguration("Fingerprint Sign On", "Confirm your fingerprint") { CancelTitle = "Cancel" });
            return new BiometricsResult { Success = result.Succeeded, AuthenticationResult = result.Status, ErrorMessage = result.Succeeded ? null : "Your fingerprint was not recognized.", Reference = DeviceInfo.Name };
        }
    }

    // The security page's fingerprint setting (the first commit's BiometricSecurityPageViewModel is another program's: a Shell route, credential search DTOs).
    public class BiometricSettings : BindableBase
    {
        readonly IBiometricsService service = DependencyService.Get<IBiometricsService>();
        bool isEnrolled;
        string message;

        public BiometricSettings()
        {
            IsAvailable = service.IsBiometricsAvailable();
            EnableCommand = new AsyncCommand(Enable, allowsMultipleExecutions: false);
            DisableCommand = new AsyncCommand(Disable, allowsMultipleExecutions: false);
        }

        public bool IsAvailable { get; }
        public bool IsEnrolled { get => isEnrolled; set { SetProperty(ref isEnrolled, value); RaisePropertyChanged(nameof(CanEnable)); } }
        public bool CanEnable => IsAvailable && !IsEnrolled;
        public string Status => !IsAvailable ? "This device has no fingerprint sensor." : null;
        public string Message { get => message; set => SetProperty(ref message, value); }
        public AsyncCommand EnableCommand { get; }
        public AsyncCommand DisableCommand { get; }

        // A fingerprint, then the bank enrolls this device for the signed-in user and gives it the token it signs in with.
        async Task Enable()
        {
            var finger = await new BioMetricService().AuthenticateCurrentUserAsync();
            if (!finger.Success) { Message = finger.ErrorMessage; return; }
            await new BiometricClient(null).RegisterBiometricAsync(new UserCredentialCreation { Type = "fingerprint", Subject = finger.Reference }, true, (m, r) =>
            {
                Store(Constant.BiometricStorage.Token, r.Credentials.PublicKey);
                Store(Constant.BiometricStorage.Id, r.Credentials.Id);
                Store(Constant.Storage.ThumbPrintUsername, r.Credentials.Subject);
                Preferences.Set(Constant.Setting.UseFingerPrintToLogin, true);
                Device.BeginInvokeOnMainThread(() => { IsEnrolled = true; Message = r.Message; });
            }, (m, r) => Device.BeginInvokeOnMainThread(() => Message = m.Response?.Message ?? "Fingerprint sign-in could not be enabled."), null);
        }

        static void Store(string key, string value) => new LoginModel().SetValue(key, value, Storage.Encrypted);

        async Task Disable()
        {
            await new BiometricClient(null).UnregisterDeviceAsync(LoginModel.GetValue(Constant.BiometricStorage.Id, Storage.Encrypted), true, (m, r) => Device.BeginInvokeOnMainThread(() => Message = r.Message), null, null);
            Store(Constant.BiometricStorage.Token, null);
            Store(Constant.BiometricStorage.Id, null);
            Preferences.Set(Constant.Setting.UseFingerPrintToLogin, false);
            IsEnrolled = false;
        }
    }

    public partial class BiometricSecurityPage
    {
        BiometricSettings viewModel;
        BiometricSettings ViewModel => viewModel ??= (BiometricSettings)(BindingContext = new BiometricSettings());
    }
}

namespace RalreLia.BioMetrics
{
    public partial class BiometricItem : ObservableObject { }
}

namespace RalreLia.Authentication.Offers
{
    // What the biometric activation delegate carries (its raisers pass it empty).
    public class ActivateBioMetricsEventArgs : EventArgs { }
}
