/*
 * Backs a Prism page: the constructor binds two async commands, and on navigation the page title
 * is taken from the optional "title" parameter in upper case, with the marker value "NODATA"
 * clearing it. Initialize only defers to the base class.
 */
using Prism.Navigation;
using RalreLia.WesternUnion.Views;
using RalreLia.ViewModels;
using System;
using Xamarin.CommunityToolkit.ObjectModel;
using System.Runtime.CompilerServices;

namespace RalreLia.WesternUnion.ViewModels
{
    public partial class WesternUnionFraudProtectionPageViewModel : ViewModelBase
    {
        public AsyncCommand SubmitCommand { get; }

        public AsyncCommand CancelCommand { get; }

        bool cancelStackIsVisible;
        double defaultButtonWidth;
        string bodyText;
        string acceptButtonText;
        string cancelButtonText;
        readonly string exitText;

        /// <summary>
        /// These properties are write-only; each setter just stores into its backing field and
        /// raises no change notification.
        /// </summary>
        public bool CancelStackIsVisible { set => cancelStackIsVisible = value; }
        public double DefaultButtonWidth { set => defaultButtonWidth = value; }
        public string BodyText { set => bodyText = value; }
        public string AcceptButtonText { set => acceptButtonText = value; }
        public string CancelButtonText { set => cancelButtonText = value; }

        public WesternUnionFraudProtectionPageViewModel(INavigationService navigationService) : base(navigationService)
        {
            SubmitCommand = new AsyncCommand(OnSubmitClicked);

            CancelCommand = new AsyncCommand(ExitSendMoney);

        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            // With no "title" key, Title keeps its current value.
            if (parameters.ContainsKey("title"))
            {
                // The check runs on the upper-cased text, so "nodata" or "NoData" also clear the
                // title, while "Send money" becomes "SEND MONEY".
                if (parameters["title"].ToString().ToUpper() != "NODATA")
                {
                    Title = parameters["title"].ToString().ToUpper();
                }
                else
                {
                    Title = "";
                }
            }
        }

        public override void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
        }
    }
}
