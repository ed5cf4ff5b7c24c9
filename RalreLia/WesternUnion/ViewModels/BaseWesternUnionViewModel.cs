/*
 * Abstract base for view models that raises PropertyChanged for derived classes and keeps
 * navigation, a sender profile and an international flag behind write-only properties. Views can
 * bind to fixed label strings through read-only properties. The toolbar, text-changed and
 * error-reset members are empty in the base, and derived classes can override the virtual ones.
 */
using System;
using System.Runtime.CompilerServices;
using RalreLia.Controls;
using RalreLia.WesternUnion.Views;
using Xamarin.Forms;

namespace RalreLia.WesternUnion.ViewModels
{
    public abstract partial class BaseWesternUnionViewModel : System.ComponentModel.INotifyPropertyChanged
    {
        private INavigation navigation;

        /// <summary>
        /// Write-only: derived classes hand in navigation here, and it is held in the private field
        /// that nothing in this class reads.
        /// </summary>
        protected INavigation _nav { set => navigation = value; }
        protected WUUserProfile SenderProfile { set => senderProfile = value; }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        private bool isInternational = false;
        private WUUserProfile senderProfile;

        public bool IsInternational { set => isInternational = value; }


 
        /// <summary>
        /// CallerMemberName fills propertyName with the caller's name, so a property setter can
        /// call OnPropertyChanged() with no argument.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        protected BaseWesternUnionViewModel() { }

        /// <summary>
        /// The nav argument is not assigned here; navigation is kept only through the _nav setter.
        /// </summary>
        protected BaseWesternUnionViewModel(INavigation nav)
        {

        }

        protected void ReInit()
        {
        }


        public virtual async void Toolbar_Clicked(object sender, EventArgs e)
        {

        }

        public async void BackToolbar_Clicked(object sender, EventArgs e)
        {
        }

        private void ConfirmationDialog_OkClicked(object o, SytadorDialogEventArgs ex)
        {
        }

        public virtual void Entry_TextChanged(object sender, TextChangedEventArgs e)
        {

            

        }

        protected void ReturnToPage(Type pageToGoTo)
        {
            
        }

        /// <summary>
        /// Get-only auto-properties with initializers, so these labels keep the same text for the
        /// object's lifetime.
        /// </summary>
        public string ReceiverText { get; } = "Receiver";
        public string DateOfTransactionText { get; } = "Date of transaction: ";
        public string DateAndTimeOfTransactionText { get; } = "Date and Time of transaction: ";

        /// <summary>
        /// Empty in the base, so calling it has no effect unless a derived class overrides it.
        /// </summary>
        public virtual void ResetErrorText() { }
	}
}
