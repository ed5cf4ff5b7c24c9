/*
 * Holds the state for a logout popup with the same fields, commands and write-only properties as
 * the alert popup view model above. That state covers the body texts, the second text's style and
 * alignment, the button texts, the button width and the visibility flags. The view model derives
 * from the shared base view model and overrides both navigation hooks. The constructor only
 * forwards the navigation service to the base.
 */
using Xamarin.CommunityToolkit.ObjectModel;
using Prism.Navigation;
using Xamarin.Forms;
using RalreLia.ViewModels;

namespace RalreLia.Dialogs.ViewModels
{
    public class LogoutPopupPageViewModel : ViewModelBase
    {
        readonly AsyncCommand submitCommand;
        readonly AsyncCommand cancelCommand;
        bool cancelStackIsVisible;
        double defaultButtonWidth;
        string bodyText;
        string bodyText2;
        string acceptButtonText;
        string cancelButtonText;
        bool isBodyText2Visible;
        Style text2Style;
        TextAlignment bodyText2Alignment;
        /// <summary>
        /// This field and objectParam have no property, so only code inside this class can reach
        /// them.
        /// </summary>
        string exitText;
        object objectParam;
        public AsyncCommand SubmitCommand => submitCommand;
        public AsyncCommand CancelCommand => cancelCommand;
        public bool CancelStackIsVisible
        {
            set { cancelStackIsVisible = value; }
        }
        public double DefaultButtonWidth
        {
            set { defaultButtonWidth = value; }
        }
        public string BodyText
        {
            set { bodyText = value; }
        }
        public string BodyText2
        {
            set { bodyText2 = value; }
        }
        public string AcceptButtonText
        {
            set { acceptButtonText = value; }
        }
        public string CancelButtonText
        {
            set { cancelButtonText = value; }
        }
        public bool IsBodyText2Visible
        {
            set { isBodyText2Visible = value; }
        }
        public Style Text2Style
        {
            set { text2Style = value; }
        }
        public TextAlignment BodyText2Alignment
        {
            set { bodyText2Alignment = value; }
        }

        public LogoutPopupPageViewModel(INavigationService navigationService) : base(navigationService)
        {
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
        }

        /// <summary>
        /// Overrides the base initialization hook, which takes the same kind of navigation
        /// parameters as OnNavigatedTo.
        /// </summary>
        public override void Initialize(INavigationParameters parameters)
        {
        }

        /// <summary>
        /// Is private, so only this view model can change the cancel area's state through it.
        /// </summary>
        void SetCancelStatckInvisible()
        {
        }
    }
}
