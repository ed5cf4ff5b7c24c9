/*
 * Holds the state of the change-password step of password recovery, all bound to the view through
 * SetProperty: the user name handed over by navigation, the new and confirmation passwords, and
 * their error messages and invalid flags. Three async commands route submit, cancel and
 * text-change events to SuccessfullValidation, OnCancelCommand and TextChangeCommand. Each arrival
 * on the page builds a fresh AuthenticationClient and clears every entry and error, so nothing
 * from an earlier visit shows.
 */
using Common.Extensions;
using Enterprise.Security.Authentication;
using Prism.Navigation;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using RalreLia.Helpers;
using RalreLia.Services;
using RalreLia.Services.ApiServices;
using RalreLia.ViewModels;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace RalreLia.Authentication.ForgotPasswordPrism
{
    public partial class ForgotPasswordChangePasswordPageViewModel : ViewModelBase
    {
        readonly AsyncCommand _SubmitPasswordCommand;
        readonly AsyncCommand _CancelCommand;
        readonly AsyncCommand _TextChangedEventCommand;
        string _savedUserName;
        string _NotValidMessageError;
        string _ConfirmPasswordNotValidMessageError;
        string _enteredNewPassword;
        string _enteredConfirmNewPassword;
        bool _IsNewPasswordInValid;
        bool _IsConfirmPasswordInValid;
        bool _IsUsernameInValid;

        /// <summary>
        /// Assigned in OnNavigatedTo rather than in the constructor.
        /// </summary>
        AuthenticationClient client;

        public AsyncCommand SubmitPasswordCommand => _SubmitPasswordCommand;
        public AsyncCommand CancelCommand => _CancelCommand;
        public AsyncCommand TextChangedEventCommand => _TextChangedEventCommand;
        public string SavedUserName
        {
            get { return _savedUserName; }
            set { SetProperty(ref _savedUserName, value); }
        }
        public string NotValidMessageError
        {
            get { return _NotValidMessageError; }
            set { SetProperty(ref _NotValidMessageError, value); }
        }
        public string ConfirmPasswordNotValidMessageError
        {
            get { return _ConfirmPasswordNotValidMessageError; }
            set { SetProperty(ref _ConfirmPasswordNotValidMessageError, value); }
        }
        public string NewPasswordText
        {
            get { return _enteredNewPassword; }
            set { SetProperty(ref _enteredNewPassword, value); }
        }

        public string ConfirmPasswordText
        {
            get { return _enteredConfirmNewPassword; }
            set { SetProperty(ref _enteredConfirmNewPassword, value); }
        }
        /// <summary>
        /// The invalid flags have setters only; the view sees them through the change notification
        /// SetProperty raises.
        /// </summary>
        public bool IsNewPasswordInValid
        {
            set { SetProperty(ref _IsNewPasswordInValid, value); }
        }

        public bool IsConfirmPasswordInValid
        {
            set { SetProperty(ref _IsConfirmPasswordInValid, value); }
        }

        public bool IsUsernameInValid
        {
            set { SetProperty(ref _IsUsernameInValid, value); }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ForgotPasswordChangePasswordPageViewModel(INavigationService navigationService)
            : base(navigationService)
        {
            // The commands are built once here and exposed through read-only properties, so
            // bindings keep the same instances for the page's lifetime.
            _SubmitPasswordCommand = new AsyncCommand(SuccessfullValidation);
            _CancelCommand = new AsyncCommand(OnCancelCommand);
            _TextChangedEventCommand = new AsyncCommand(TextChangeCommand); 
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
            SetTitle("Password");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            try
            {

                // The loading indicator shown here is always hidden again by the finally block,
                // even when reading the parameters fails.
                ShowLoading();
                client = new AuthenticationClient(NavigationConsts.AuthenticationApiEndPoint, NavigationConsts.ApplicationCulture);

                // The user name arrives under the EncryptedKey navigation parameter. A value that
                // is not a string makes the cast throw, which the catch below only logs, and the
                // fields keep their previous values.
                string uName = (string)parameters[NavigationConsts.EncryptedKey];

                //Restting back
                SavedUserName = uName;
                // Set to empty strings rather than null, so bound entries and labels start blank.
                NewPasswordText = "";
                ConfirmPasswordText = "";

                NotValidMessageError = "";
                ConfirmPasswordNotValidMessageError = "";

                // Clearing the flags keeps the view from showing error state left over from an
                // earlier visit.
                IsUsernameInValid = false;
                IsNewPasswordInValid = false;
                IsConfirmPasswordInValid = false;

            }
            catch (Exception ex)
            {
                AppLog.Message("Invalid Registration Response =>" + ex.ToString());
            }
            finally
            {
                HideLoading();
            }
            
        }
    }
}
