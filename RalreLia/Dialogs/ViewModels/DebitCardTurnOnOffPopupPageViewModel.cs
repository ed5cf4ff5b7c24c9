/*
 * Holds the state for a popup with submit and cancel async commands, built on the shared
 * navigation-aware base view model. Button texts, the default button width, the title style and
 * margin, an off text and three card-state flags come in through write-only properties backed by
 * private fields. The constructor only forwards the navigation service to the base.
 */
using Xamarin.CommunityToolkit.ObjectModel;
using Prism.Navigation;
using Xamarin.Forms;
using RalreLia.ViewModels;

namespace RalreLia.Dialogs.ViewModels
{
    public class DebitCardTurnOnOffPopupPageViewModel : ViewModelBase
    {
        readonly AsyncCommand submitCommand;
        readonly AsyncCommand cancelCommand;
        double defaultButtonWidth;
        string acceptButtonText;
        string cancelButtonText;
        Style titleStyle;
        Thickness titleThickness;
        string offText;
        /// <summary>
        /// The on and off flags are two independent fields, and no code in this class ties one to
        /// the other.
        /// </summary>
        bool isCardOn;
        bool isCardOff;
        bool initialStateValue;
        public AsyncCommand SubmitCommand => submitCommand;
        public AsyncCommand CancelCommand => cancelCommand;
        public double DefaultButtonWidth
        {
            set { defaultButtonWidth = value; }
        }
        public string AcceptButtonText
        {
            set { acceptButtonText = value; }
        }
        public string CancelButtonText
        {
            set { cancelButtonText = value; }
        }
        public Style TitleStyle
        {
            set { titleStyle = value; }
        }
        public Thickness TitleThickness
        {
            set { titleThickness = value; }
        }
        public string OffText
        {
            set { offText = value; }
        }
        public bool IsCardOn
        {
            set { isCardOn = value; }
        }
        public bool IsCardOff
        {
            set { isCardOff = value; }
        }
        /// <summary>
        /// The lowercase property name is what callers must use, and it writes to initialStateValue
        /// rather than to a field of the same name.
        /// </summary>
        public bool initialState
        {
            set { initialStateValue = value; }
        }

        public DebitCardTurnOnOffPopupPageViewModel(INavigationService navigationService) : base(navigationService)
        { 
        }

        /// <summary>
        /// Receives the navigation parameters when the popup is shown, and the parameters are not
        /// read here.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
        }
    }
}
