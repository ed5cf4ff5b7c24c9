/*
 * Lets the user accept an extra authentication factor for a debit card from a modal page. The
 * navigation constructor builds DoneCommand. Its handler records the acceptance in
 * AccountDebitCardSettings, closes the modal and messages WhereToSendMoneyViewModel so it
 * refreshes its debit cards. Property setters raise PropertyChanged for bindings.
 */
using System.Windows.Input;
using System.ComponentModel;
using Xamarin.Forms;
using RalreLia.Helpers;
using RalreLia.Messages;
using RalreLia.CallUs;
using RalreLia.Settings;
using Xamarin.CommunityToolkit.ObjectModel;
using System.Runtime.CompilerServices;

namespace RalreLia.Pages

{
    public class AccountDebitCardSecondFactorViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Navigation used to pop the modal. Only the INavigation constructor sets it.
        /// </summary>
        protected INavigation _nav { set; get; }
        #region INotifyPropertyChanged Implementation
        public event PropertyChangedEventHandler PropertyChanged;
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copying the handler to a local before the null check keeps a concurrent unsubscribe
            // from nulling it between the check and the call.
            PropertyChangedEventHandler changed = PropertyChanged;

            if (changed == null)
                return;

            changed.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        ICommand acceptTapCommand;
        ICommand doneCommand;

        public ICommand AcceptTapCommand
        {
            set
            {
                acceptTapCommand = value;
                OnPropertyChanged();
            }
        }


        public ICommand DoneCommand
        {
            get { return doneCommand; }
            set
            {
                doneCommand = value;
                OnPropertyChanged();
            }
        }


        /// <summary>
        /// Leaves _nav unset and does not call InitVM, so with this constructor DoneCommand stays
        /// null.
        /// </summary>
        public AccountDebitCardSecondFactorViewModel()
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AccountDebitCardSecondFactorViewModel(INavigation nav)
        {
            _nav = nav;
            // This class's own InitVM runs first, so DoneCommand is already set when
            // BaseViewModel.InitVM receives this instance.
            InitVM();
            BaseViewModel.InitVM(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void InitVM()
        {
            #region AccountDebitCardSecondFactor
            DoneCommand = new Command(AccountDebitCardSecondFactorDone);
    
            #endregion
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void AccountDebitCardSecondFactorDone()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // The flag is set before the refresh message is sent, so a receiver that reads the
                // setting on refresh sees the acceptance.
                AccountDebitCardSettings.AcceptedAddtionalFactorOfAuthentication = true;
                _nav.PopModalAsync();

                MessagingCenter.Send(Messages.MessageSender<WhereToSendMoneyViewModel>.Instance, Messages.MessageSender.to_WhereToSendMoneyViewModel_Refresh_DebitCards_msg);

            });
        }
    }
}
