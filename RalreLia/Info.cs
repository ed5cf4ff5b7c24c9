// What the contact-us and about view models call and nobody declares (dialer, e-mail, version, tracking) over the Essentials stand-in.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalreLia.Interfaces;
using Xamarin.Essentials;

namespace RalreLia
{
    public static partial class Constants
    {
        public const string TealiumEvent = "tealium_event", TealiumScreenName = "screen_name", TealiumScreenPath = "screen_path", TealiumScreenType = "screen_type";
        public const string TealiumAction = "action", TealiumErrorFlag = "error_flag", TealiumSuccessFlag = "success_flag", TealiumValue_LearnMore = "LV-Learn More";
        public const string NavigationLocateABranchPageName = "LocationsPage", NavigationReactNativePage = "ReactNativePage", NavigationParameterRNTaskType = "RNTaskType";
        public const string RNTaskTypeCWlearnMore = "CWlearnMore", RNTaskTypeCWsupportedDevices = "CWsupportedDevices";
        public const string AppCopyrightText = "Copyright (c) Sytador National Bank. All Rights Reserved.";
        public static readonly string LastBuildDate = string.IsNullOrEmpty(typeof(Constants).Assembly.Location) ? string.Empty : System.IO.File.GetLastWriteTimeUtc(typeof(Constants).Assembly.Location).ToString("yyyy-MM-dd");
        public const int ToastDurationShort = 2000;
    }
}

namespace RalreLia.Interfaces
{
    public interface IDialerService { void OpenDialerApp(string number); }
    public interface IEmailService { Task SendEmailAsync(string to, string subject); }
    public interface IVersionCode { string VersionName { get; } string BuildVersion { get; } string CompileDate { get; } }
}

namespace RalreLia.Services
{
    public static class Resources
    {
        public const string DefaultEmailSubject = "Sytador Mobile Banking";
        public const string CopiedToClipboard = "Copied to clipboard";
    }

    // The platform services, over Xamarin.Essentials.
    public static class DependencyFactory
    {
        sealed class Device : IDialerService, IEmailService
        {
            public void OpenDialerApp(string number) => PhoneDialer.Open(number);
            public Task SendEmailAsync(string to, string subject) => Email.ComposeAsync(new EmailMessage { Subject = subject, To = new List<string> { to } });
        }

        public static T Resolve<T>() where T : class => new Device() as T;
        public static string GetVersionString() => AppInfo.VersionString;
        public static string GetFireBaseToken() => null;
        public static Action<string, int> ResolveToast() => (text, ms) => Xamarin.Forms.Device.BeginInvokeOnMainThread(() => Xamarin.Forms.Application.Current?.MainPage?.DisplayAlert(null, text, "OK"));
    }
}

namespace RalreLia.ViewModels
{
    public partial class ViewModelBase
    {
        protected void HandleException(Exception ex) => SYMEREXLogging.WriteSYMEREXLog(ex.ToString(), SelbetiaLoggingConfiguration.LogLevelValue.LogLevelError);
    }
}

namespace RalreLia.Helpers
{
    public static class TealiumHelper
    {
        public static void TrackView(string name, Dictionary<string, string> data) { }
        public static void TrackEvent(string name, Dictionary<string, string> data) { }
    }
}

namespace RalreLia
{
    public static partial class Constants
    {
        public const string NavigationPdfViewerPage = "PdfViewerPage", NavigationPdfDocTitle = "PdfDocTitle", NavigationPdfDocName = "PdfDocName";
    }
}

namespace RalreLia.ViewModels
{
    // The document viewer the terms list opens: the web page with the document's title and URL.
    public class PdfViewerPageViewModel : SytadorPrismWebPageViewModel
    {
        public PdfViewerPageViewModel(Prism.Navigation.INavigationService navigationService) : base(navigationService) { }

        public override void Initialize(Prism.Navigation.INavigationParameters parameters)
        {
            base.Initialize(parameters);
            Title = parameters.GetValue<string>(Constants.NavigationPdfDocTitle);
            Url = parameters.GetValue<string>(Constants.NavigationPdfDocName);
        }
    }
}
