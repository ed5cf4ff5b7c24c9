/*
 * Base for the credit score view models below. It implements INotifyPropertyChanged so subclasses
 * can raise change events through OnPropertyChanged, with the caller's member name filled in
 * automatically. It also keeps navigation, command and layout values in private fields, which are
 * written only through set-only properties.
 */
using System.ComponentModel;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using RalreLia.ViewModels;
using System.Runtime.CompilerServices;

namespace RalreLia.CreditScore.ViewModels
{
    public partial class BaseCreditScoreViewModel : INotifyPropertyChanged
    {
        INavigation _navigation;
        /// <summary>
        /// Protected and write-only, so derived classes can assign the navigation object, which is
        /// kept in _navigation.
        /// </summary>
        protected INavigation _nav { set { _navigation = value; } }

        // Event
        public event PropertyChangedEventHandler PropertyChanged;
        // Event trigger
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) {
            // The null-conditional call does nothing when no handler is subscribed. Called with no
            // argument from a setter, CallerMemberName supplies that property's name: inside a
            // setter of Number the event carries "Number".
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        ICommand _AcceptTapCommand;
        /// <summary>
        /// Set-only: subclasses such as the second-factor view model assign their commands here,
        /// and the value is held in the private field.
        /// </summary>
        public ICommand AcceptTapCommand { set { _AcceptTapCommand = value; } }

        ICommand _CancelTapCommand;
        public ICommand CancelTapCommand { set { _CancelTapCommand = value; } }
         
        ICommand _doneCommand;
        public ICommand DoneCommand { set { _doneCommand = value; } }

        double _borderWidth;
        public double BorderWidth { set { _borderWidth = value; } }
        double _width;
        public double WidthOfButtons { set { _width = value; } }

        public BaseCreditScoreViewModel()
        {
        }

        public BaseCreditScoreViewModel(INavigation nav)
        {
         
        }
        public void SetNavigation(INavigation nav)
        {
        }

        void InitVM()
        {
        }

        public void CloseUp()
        {
        }

        public void DoneCommandMethod()
        {
        }

        void SetupAcceptCommand()
        {
        }
        void SetCancelCommand()
        {
        }
    }
}
