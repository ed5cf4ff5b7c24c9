/*
 * Configures a web-view page from navigation parameters. Initialize reads the URL, whether to
 * offer a Done command that goes back, and whether the back button shows, and exposes each as a
 * bindable property. The values arrive under the same keys that DisplayWebPage in ViewModelBase
 * writes.
 */
using Prism.Navigation;
using RalreLia.ViewModels;
using Xamarin.CommunityToolkit.ObjectModel;
using RalreLia.Accounts;
namespace RalreLia.ViewModels
{
    public partial class SytadorPrismWebPageViewModel : ViewModelBase
    {
        #region Constructor

        private string _url;
        public string Url
        {
            get { return _url; }
            set { SetProperty(ref _url, value); }
        }

        private string _doneButtonText;
        public string DoneButtonText
        {
            get { return _doneButtonText; }
            set { SetProperty(ref _doneButtonText, value); }
        }

        private AsyncCommand _doneButtonCommand;
        public AsyncCommand DoneButtonCommand
        {
            get { return _doneButtonCommand; }
            set { SetProperty(ref _doneButtonCommand, value); }
        }
        /// <summary>
        /// Starts true, so the back button shows unless a caller passes bBackButton as false.
        /// </summary>
        private bool _backButtonOn = true;

        public bool BackButtonOn
        {
            get { return _backButtonOn; }
            set { SetProperty(ref _backButtonOn, value); }
        }


        public SytadorPrismWebPageViewModel(INavigationService navigationService) : base(navigationService)
        {

        }
        #endregion
        public override void Initialize(INavigationParameters parameters)
        {
            if (parameters.TryGetValue("URL", out string url)) {
                Url = url;
            }
            if (parameters.TryGetValue("bDoneButton", out bool bDoneButton))
            {
                DoneButtonCommand = bDoneButton ? new AsyncCommand(async () => await NavigationService.GoBackAsync()) : null;
            }

            // Runs whether or not the key was present. A missing bDoneButton leaves the out value
            // false, so the text becomes null.
            DoneButtonText = bDoneButton ? "Done" : null;

            if (parameters.TryGetValue("bBackButton",out bool backButtonOn))
            {
                BackButtonOn = backButtonOn;
            }

            base.Initialize(parameters);
        }


    }
}
