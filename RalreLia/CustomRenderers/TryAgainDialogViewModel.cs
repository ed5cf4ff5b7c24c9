/*
 * Backs a dialog with a title, a message and two tap commands, raising PropertyChanged through a
 * hand-written event. Every setter stores its value and then notifies, even when the value is
 * unchanged, and CallerMemberName supplies the property name. The constructor calls CloseUp, so a
 * new instance starts with empty texts and both commands bound to CancelClick.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;

using Xamarin.Forms;

namespace RalreLia.CustomRenderers
{
    public partial class TryAgainDialogViewModel : INotifyPropertyChanged
    {
        PropertyChangedEventHandler propertyChanged;

        ICommand _AcceptTapCommand;
        ICommand _CancelTapCommand;
        string _TitleText;
        string _MessageText;
        bool _IsTryAgain;
        double _WidthOfButtons;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { propertyChanged += value; }
            remove { propertyChanged -= value; }
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copying the delegate to a local before the null check keeps a handler removed
            // between the check and the call from causing a null invocation.
            var changed = propertyChanged;

            if (changed != null)
            {
                changed(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public ICommand AcceptTapCommand
        {
            set
            {
                _AcceptTapCommand = value;
                OnPropertyChanged();
            }
        }

        public ICommand CancelTapCommand
        {
            set
            {
                _CancelTapCommand = value;
                OnPropertyChanged();
            }
        }

        public string TitleText
        {
            set
            {
                _TitleText = value;
                OnPropertyChanged();
            }
        }

        public string MessageText
        {
            set
            {
                _MessageText = value;
                OnPropertyChanged();
            }
        }

        public bool IsTryAgain
        {
            set
            {
                _IsTryAgain = value;
                OnPropertyChanged();
            }
        }

        public double WidthOfButtons
        {
            set
            {
                _WidthOfButtons = value;
                OnPropertyChanged();
            }
        }

        public TryAgainDialogViewModel()
        {
            CloseUp();
        }

        public void CloseUp()
        {
            // Assigning through the properties rather than the fields raises PropertyChanged, so
            // bound views are cleared too.
            TitleText = "";
            MessageText = "";
            // Both commands point at CancelClick, so accept and cancel do the same thing until
            // AcceptTapCommand is reassigned.
            AcceptTapCommand = new Command(CancelClick);
            CancelTapCommand = new Command(CancelClick);
        }
    }
}
