// The missing half of ViewModelBase and the small helpers it calls.
using System;
using System.Threading.Tasks;
using Prism.Navigation;
using Xamarin.Forms;

namespace RalreLia.ViewModels
{
    public partial class ViewModelBase
    {
        private bool _isBusy;
        public bool IsBusy
        {
            get { return _isBusy; }
            set { SetProperty(ref _isBusy, value); }
        }

        private Task ActivateAlertAsyc(string _titleText, string _message, string _message2, TextAlignment _body2TextAlignment, string _accept, string _cancel, string _exitText, Style _body2Style)
        {
            string body = string.IsNullOrEmpty(_message2) ? _message : _message + "\n" + _message2;
            return Device.InvokeOnMainThreadAsync(() => string.IsNullOrEmpty(_cancel)
                ? Application.Current.MainPage.DisplayAlert(_titleText, body, _accept ?? _exitText)
                : Application.Current.MainPage.DisplayAlert(_titleText, body, _accept, _cancel));
        }
    }

    public partial class SytadorPrismWebPageViewModel
    {
        public const string CONTACT_INFO_UPDATE_PAGE = "SytadorPrismWebPage";
    }

    // A page name with its parameters, navigated as one request.
    public class NavigationRequest
    {
        public NavigationRequest(string name, INavigationParameters parameters, bool useModalNavigation = false)
        {
            Name = name;
            Parameters = parameters;
            UseModalNavigation = useModalNavigation;
        }

        public string Name { get; }
        public INavigationParameters Parameters { get; }
        public bool UseModalNavigation { get; }
    }

    public static class NavigationRequestExtensions
    {
        public static Task<INavigationResult> NavigateAsync(this INavigationService service, NavigationRequest request)
            => service.NavigateAsync(request.Name, request.Parameters, request.UseModalNavigation);
    }

    public static class SYMEREXLogging
    {
        public static void WriteSYMEREXLog(string message, SelbetiaLoggingConfiguration.LogLevelValue level)
            => System.Diagnostics.Trace.WriteLine(level + ": " + message);
    }

    public static class SelbetiaLoggingConfiguration
    {
        public enum LogLevelValue { LogLevelDebug, LogLevelInfo, LogLevelWarning, LogLevelError }
    }

    public static class TelemetryHelper
    {
        public static void LogAnomaly(Core.Anomalies.Anomaly anomaly, string callType)
            => SYMEREXLogging.WriteSYMEREXLog(callType + ": " + anomaly?.Message, SelbetiaLoggingConfiguration.LogLevelValue.LogLevelWarning);
    }
}

namespace Core.Device
{
    public static class DeviceHelper
    {
        public static string DeviceID { get; private set; }
        public static void SetDeviceID(string id) => DeviceID = id;
    }
}
