namespace RalreLia.ViewModels
{
    using System.Threading.Tasks;

    using Plugin.Media.Abstractions;

    using Prism.Navigation;

    using Xamarin.CommunityToolkit.ObjectModel;
    using Xamarin.Forms;

    using RalreLia.Helpers;
    using RalreLia.Interfaces;
    using RalreLia.Services;


    public class AboutUsPageViewModel : ViewModelBase
    {
        public bool IsFireBaseConfigVisible => this.shouldShowFireBaseInfo ? true : false;

        #region "Private Vars"

        private readonly bool shouldShowFireBaseInfo = false;
        private string myVersion = "1.0.0";
        private string myBuildVersion = "1.0.0-0";
        private string myBuildDate = "Monday, May 2 2022 21:45:01";
        private string copyRight = "Copyright (c) Sytador National Bank. All Rights Reserved.";
        private string copyRight2 = "Revision date: Monday, May 2 2022 21:45:01";
        private string fireBaseToken = "YOUR_FIREBASE_TOKEN";

        private readonly AsyncCommand learnMoreCommand;
        private readonly AsyncCommand supportedDevicesCommand;
        private readonly AsyncCommand copyFirebaseTokenCommand;
        private string env = "";

        #endregion


        #region "Public props"

        public string VersionStringText
        {
            get { return this.myVersion; }
            set { SetProperty(ref this.myVersion, value); }
        }

        public string BuildVersionStringText
        {
            get { return this.myBuildVersion; }
            set { SetProperty(ref this.myBuildVersion, value); }
        }

        public string BuildDateStringText
        {
            set { this.myBuildDate = value; }
        }

        public string CopyrightLabel
        {
            get { return this.copyRight; }
            set { SetProperty(ref this.copyRight, value); }
        }

        public string CopyrightLabel2
        {
            get { return this.copyRight2; }
            set { SetProperty(ref this.copyRight2, value); }
        }

        public string FireBaseTokenText
        {
            set { this.fireBaseToken = value; }
        }

        public AsyncCommand LearnMoreCommand => this.learnMoreCommand;
        public AsyncCommand SupportedDevicesCommand => this.supportedDevicesCommand;

        public AsyncCommand CopyFirebaseTokenCommand => this.copyFirebaseTokenCommand;

        #endregion


        #region "Constructor(s)"

        public AboutUsPageViewModel(INavigationService navigationService) : base(navigationService)
        {
            this.learnMoreCommand = new AsyncCommand(this.LearnMorePressed);

            this.supportedDevicesCommand = new AsyncCommand(this.SupportedDevicesPressed);
            this.copyFirebaseTokenCommand = new AsyncCommand(this.CopyFirebaseTokenPressed);
#if (DEVWFBADB2C || IPREPWFBADB2C || RELWFBADB2C || PRODWFBADB2C)
            this.shouldShowFireBaseInfo = false;
            this.env = "Using Tealium (See Logs)";
#else
            this.shouldShowFireBaseInfo = true;
            this.env = "Internal";
#endif

        }

        #endregion

        public override void Initialize(INavigationParameters parameters)
        {
            try
            {

                var build = DependencyService.Get<IVersionCode>();
                if (build != null)
                {
                    this.VersionStringText = string.Format("Version: {0}", build.VersionName);
                    this.BuildVersionStringText = string.Format("Build: {0}", build.BuildVersion);

                    this.BuildDateStringText = build.CompileDate;
                }

                this.VersionStringText = $"Version: {DependencyFactory.GetVersionString()}";

                this.CopyrightLabel = $"{Constants.AppCopyrightText}";
                this.CopyrightLabel2 = $"Environment: {env}, CI Build: {Constants.LastBuildDate}";

                if (this.IsFireBaseConfigVisible)
                {
                    this.FireBaseTokenText = DependencyFactory.GetFireBaseToken();
                }

                TealiumHelper.TrackView("About", new System.Collections.Generic.Dictionary<string, string>
                {
                    { Constants.TealiumEvent, "LV - Banking - About" },
                    { Constants.TealiumScreenName, "LV - Banking - About" },
                    { Constants.TealiumScreenPath, "LV/Banking/About" },
                    { Constants.TealiumScreenType, "Banking" },
                    { Constants.TealiumErrorFlag, "false" },
                    { Constants.TealiumSuccessFlag, "true" }
                });
            }
            catch (System.Exception ex)
            {
                base.HandleException(ex);
            }

        }


        #region "Private methods"

        Task LearnMorePressed()
        {
            return Device.InvokeOnMainThreadAsync(async () =>
            {

                await NavigationService.NavigateAsync(Constants.NavigationReactNativePage, new NavigationParameters()
                {
                    { Constants.NavigationParameterRNTaskType, Constants.RNTaskTypeCWlearnMore }
                });


                TealiumHelper.TrackEvent("Learn More", new System.Collections.Generic.Dictionary<string, string>() {
                    { Constants.TealiumEvent, Constants.TealiumValue_LearnMore  },
                    { Constants.TealiumScreenName, "LV - Banking - About"},
                    { Constants.TealiumScreenPath, "LV/Banking/About" },
                    { Constants.TealiumScreenType, "Banking" },
                    { Constants.TealiumAction, "Learn More Link" },
                    { Constants.TealiumErrorFlag, "false" },
                    { Constants.TealiumSuccessFlag, "true" }
                });
            });

        }

        Task SupportedDevicesPressed()
        {
            return Device.InvokeOnMainThreadAsync(async () =>
            {

                await NavigationService.NavigateAsync(Constants.NavigationReactNativePage, new NavigationParameters()
                {
                    { Constants.NavigationParameterRNTaskType, Constants.RNTaskTypeCWsupportedDevices }
                });

                TealiumHelper.TrackEvent("Supported Devices", new System.Collections.Generic.Dictionary<string, string>() {
                    { Constants.TealiumEvent, "LV-Supported Devices" },
                    { Constants.TealiumScreenName, "LV - Banking - About"},
                    { Constants.TealiumScreenPath, "LV/Banking/About" },
                    { Constants.TealiumScreenType, "Banking" },
                    { Constants.TealiumAction, "Supported/Unsupported Devices Link" },
                    { Constants.TealiumErrorFlag, "false" },
                    { Constants.TealiumSuccessFlag, "true" }
                });
            });
        }

        Task CopyFirebaseTokenPressed()
        {
            return Task.Run(async () =>
            {
                Xamarin.Essentials.Clipboard.SetTextAsync(this.fireBaseToken);
                DependencyFactory.ResolveToast()(Resources.CopiedToClipboard, Constants.ToastDurationShort);
            });
        }

        #endregion
    }
}
