/*
 * Mirrors the SSN entry view model without the button width: a SerialNumber holder,
 * error-visibility and entered flags, and a validation command bound to OnValidation in the
 * constructor. Its setters store a value only when it differs and raise no change notifications.
 */
using System.Windows.Input;
using RalreLia.Helpers;
using RalreLia.CreditScore.ViewModels.Interfaces;
using RalreLia.ViewModels;
using Xamarin.Forms;
using RalreLia.Views;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Extensions;
using RalreLia.CreditScore.Views.Interfaces;
using Xamarin.Essentials;
using Prism.Navigation;


namespace RalreLia.CreditScore.ViewModels
{
    public partial class InvalidSSNEntryViewModel : BaseCreditScoreViewModel
    {
        SerialNumber _Social;
        public SerialNumber Social
        {
            set
            {
                if (value != _Social)
                {
                    _Social = value;
                }
            }
        }

        bool _ErrorMessageVisiliby;
        public bool ErrorMessageVisiliby
        {
            set
            {
                if (value != _ErrorMessageVisiliby)
                {
                    _ErrorMessageVisiliby = value;
                }
            }
        }
        ICommand _OnValidationCommand;
        public ICommand OnValidationCommand
        {
            set
            {
                // ICommand is compared by reference, so only a different command instance replaces
                // the stored one.
                if (value != _OnValidationCommand)
                {
                    _OnValidationCommand = value;
                }
            }
        }

        bool _IsSSNEntered;
        public bool IsSSNEntered
        {
            set
            {
                if (value != _IsSSNEntered)
                {
                    _IsSSNEntered = value;
                }
            }
        }


        public InvalidSSNEntryViewModel(INavigation nav) : base(nav)
        {     
         // The constructor passes navigation to the base, then binds the command so each execution
         // forwards its parameter to OnValidation.
         OnValidationCommand = new Command(obj => OnValidation(obj));
        }

        void OnValidation(object obj)
        {

        }

    }
}
