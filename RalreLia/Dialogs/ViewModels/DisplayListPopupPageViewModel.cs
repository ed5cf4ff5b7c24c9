/*
 * Holds the state for a popup that lists buttons: a list of ButtonItem entries and a cancel button
 * text, both set through write-only properties. The constructor passes the navigation service to
 * the base view model.
 */
using System.Collections.Generic;
using RalreLia.ViewModels;
using Prism.Navigation;
using RalreLia.Dialogs.Models;

namespace RalreLia.Dialogs.ViewModels
{
    public class DisplayListPopupPageViewModel : ViewModelBase
    {
        List<ButtonItem> buttonList;
        string cancelButtonText;
        public List<ButtonItem> ButtonList
        {
            set { buttonList = value; }
        }
        public string CancelButtonText
        {
            set { cancelButtonText = value; }
        }

        public DisplayListPopupPageViewModel(INavigationService navigationService) : base(navigationService)
        {

        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {                      
        }
    }
}
