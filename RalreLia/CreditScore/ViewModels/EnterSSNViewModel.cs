/*
 * Defines change-notifying data holders and the view model for the SSN entry step. Field carries
 * the entered text, an invalid flag and an error message, and raises PropertyChanged only when an
 * assigned value differs. SerialNumber wraps one Field and notifies when that reference changes.
 * EnterSSNViewModel holds a SerialNumber, error-visibility and entered flags, a button width and a
 * validation command, which its constructor binds to OnValidation.
 */
using System.ComponentModel;
using System.Windows.Input;
using RalreLia.Helpers;
using RalreLia.CreditScore.ViewModels.Interfaces;
using RalreLia.ViewModels;
using Xamarin.Forms;
using RalreLia.Views;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Extensions;
using RalreLia.CreditScore.Views.Interfaces;
using Prism.Navigation;

namespace RalreLia.CreditScore.ViewModels
{
    public partial class SerialNumber : INotifyPropertyChanged
    {
        public Field SSN
        {
            set
            {
                // Field is compared by reference, so assigning the same instance raises nothing,
                // while a new Field with equal content still notifies.
                if (value != _SSN)
                {
                    _SSN = value;
                    OnPropertyChanged();
                }
            }
        }

        Field _SSN;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public partial class Field : INotifyPropertyChanged
    {
        public string Number
        {
            set
            {
                // String != compares contents, so assigning equal text raises no event. Null and
                // "" count as different values, so switching between them notifies.
                if (value != _Number)
                {
                    _Number = value;
                    OnPropertyChanged();
                }
            }
        }
        public bool IsNotValid
        {
            set
            {
                // A bool changes only on a real flip, so repeated assignments of the same state
                // raise one event at most.
                if (value != _IsNotValid)
                {
                    _IsNotValid = value;
                    OnPropertyChanged();
                }
            }
        }
        public string NotValidMessageError
        {
            set
            {
                if (value != _NotValidMessageError)
                {
                    _NotValidMessageError = value;
                    OnPropertyChanged();
                }
            }
        }

        string _Number;
        bool _IsNotValid;
        string _NotValidMessageError;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public partial class EnterSSNViewModel : BaseCreditScoreViewModel
    {
        SerialNumber _Social;
        public SerialNumber Social
        {
            set
            {
                // Unlike Field and SerialNumber, these setters raise no change notification; they
                // only store the value when it differs.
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

        double _DefaultButtonWidth;
        public double DefaultButtonWidth
        {
            set
            {
                // Because NaN never equals itself, assigning double.NaN stores again every time,
                // while repeating any other width is skipped.
                if (value != _DefaultButtonWidth)
                {
                    _DefaultButtonWidth = value;
                }
            }
        }   

        public EnterSSNViewModel(INavigation nav) : base(nav)
        { 
         // Each execution forwards the command parameter to OnValidation. A Command built without
         // a canExecute delegate is always executable.
         OnValidationCommand = new Command(obj => OnValidation(obj));
        }

        void OnValidation(object obj)
        {

        }

    }
}
