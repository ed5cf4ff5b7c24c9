/*
 * Drives the forgot-password page. It has a request step that e-mails a temporary password for the
 * stored user name and, in reset mode, a second step where that temporary password is entered.
 * Commands call the AuthenticationClient created in the constructor. The server's answer comes
 * back through its PasswordRecoveryResponseReady event into OnResponse, which either hides the
 * request step or navigates back. Each arrival resets the visible sections and picks the top
 * message from the client's ForgotPasswordMode, and Destroy detaches the event handler from the
 * client.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Common.Extensions;
using Enterprise.Security.Authentication;
using Prism.Navigation;
using RalreLia.Helpers;
using RalreLia.Services;
using RalreLia.Services.ApiServices;
using RalreLia.ViewModels;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace RalreLia.Authentication.ForgotPasswordPrism
{
    public partial class ForgotPasswordPageViewModel : ViewModelBase
    {
        #region Class Members
        readonly AsyncCommand _RequestTempPasswordEnterUserNameTextChangedCommand;
        readonly AsyncCommand _RequestTempPasswordCommand;
        readonly AsyncCommand _AlreadyHaveTempPasswordCommand;

        string _savedUserName;

        bool _IsRequestTempPassordStackVisible;
        bool _IsTempPassordStackVisible;

        readonly AsyncCommand _ResetTempPasswordEnterUserNameTextChangedCommand;
        readonly AsyncCommand _ResendTempPasswordCommand;
        readonly AsyncCommand _SubmitPasswordCommand;

        bool _IsUsernameVisible;


        /// <summary>
        /// Only ever set to false, in OnNavigatedTo, and exposed without a setter, so it raises no
        /// change notification of its own; IsUsernameVisible is derived from it.
        /// </summary>
        bool _IsUsernameNotVisible;

        readonly AsyncCommand _BackButtonCommand;

        bool _IsUsernameInValid;

        readonly AsyncCommand _CancelCommand;

        string _TempPasswordText;
        string _NotValidMessageError;
        bool _IsTempPasswordInValid;
        string _TopMessageText;
       
        AuthenticationClient client;
        #endregion

        #region Properties
        public AsyncCommand RequestTempPasswordEnterUserNameTextChangedCommand => _RequestTempPasswordEnterUserNameTextChangedCommand;
        public AsyncCommand RequestTempPasswordCommand => _RequestTempPasswordCommand;
        public AsyncCommand AlreadyHaveTempPasswordCommand => _AlreadyHaveTempPasswordCommand;
        public string SavedUserName
        {
            get { return _savedUserName; }
            set { SetProperty(ref _savedUserName, value); }
        }
        public bool IsUsernameInValid
        {
            get { return _IsUsernameInValid; }
            set { SetProperty(ref _IsUsernameInValid, value); }
        }
        public bool IsRequestTempPasswordStackVisible
        {
            get { return _IsRequestTempPassordStackVisible; }
            set { SetProperty(ref _IsRequestTempPassordStackVisible, value); }
        }

        public AsyncCommand ResetTempPasswordEnterUserNameTextChangedCommand => _ResetTempPasswordEnterUserNameTextChangedCommand;
        public AsyncCommand ResendTempPasswordCommand => _ResendTempPasswordCommand;
        public AsyncCommand SubmitPasswordCommand => _SubmitPasswordCommand;
        public AsyncCommand BackButtonCommand => _BackButtonCommand;

        public bool IsTempPasswordStackVisible
        {
            get { return _IsTempPassordStackVisible; }
            set { SetProperty(ref _IsTempPassordStackVisible, value); }
        }
        public string NotValidMessageError
        {
            get { return _NotValidMessageError; }
            set { SetProperty(ref _NotValidMessageError, value); }
        }
        public bool IsTempPasswordInValid
        {
            get { return _IsTempPasswordInValid; }
            set { SetProperty(ref _IsTempPasswordInValid, value); }
        }
        public string TempPasswordText
        {
            get { return _TempPasswordText; }
            set { SetProperty(ref _TempPasswordText, value); }
        }
        public string TopMessageText
        {
            get { return _TopMessageText; }
            set { SetProperty(ref _TopMessageText, value); }
        }
        public bool IsUsernameVisible
        {
            get { return _IsUsernameVisible; }
            set { SetProperty(ref _IsUsernameVisible, value); }
        }
        public bool IsUsernameNotVisible
        {
            get { return _IsUsernameNotVisible; }
        }
        public AsyncCommand CancelCommand => _CancelCommand;
        #endregion

        #region Constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ForgotPasswordPageViewModel(INavigationService navigationService)
            : base(navigationService)
        {
            _RequestTempPasswordEnterUserNameTextChangedCommand = new AsyncCommand(RequestTempPasswordEnterUserNameTextChangeCommand);
            _RequestTempPasswordCommand = new AsyncCommand(OnRequestTempPasswordCommand);
            // Already-have and cancel share OnCancelCommand, so both switch the client to reset
            // mode and go back.
            _AlreadyHaveTempPasswordCommand = new AsyncCommand(OnCancelCommand);

            _ResetTempPasswordEnterUserNameTextChangedCommand = new AsyncCommand(ResetTempPasswordEnterUserNameTextChangeCommand);
            // Resend reuses the request handler and asks again for the same stored user name.
            _ResendTempPasswordCommand = new AsyncCommand(OnRequestTempPasswordCommand);
            _SubmitPasswordCommand = new AsyncCommand(OnSubmitPasswordCommand);

            _BackButtonCommand = new AsyncCommand(OnBackButtonCommand);

            _CancelCommand = new AsyncCommand(OnCancelCommand);

            // One client lives for the whole view model; the subscription made here is removed in
            // Destroy.
            client = new AuthenticationClient(NavigationConsts.AuthenticationApiEndPoint, NavigationConsts.ApplicationCulture);
            client.PasswordRecoveryResponseReady += PasswordRecoveryResponse;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PasswordRecoveryResponse(Object arg1, AuthenticationResponse response)
        {
            // Raised by the client when a recovery request or a temporary password submission is
            // answered; it forwards straight to OnResponse.
            OnResponse(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);

            SetTitle("Forgot Password", true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            try
            {
                ShowLoading();

                //Restting back
                IsRequestTempPasswordStackVisible = true;
                IsUsernameInValid = false;
                IsTempPasswordInValid = false;

                // The temporary password step is hidden first and shown again only in reset mode,
                // so a true value from a previous visit cannot remain.
                IsTempPasswordStackVisible = false;
                if (client.ForgotPasswordMode == ForgotPasswordMode.ResetMode)
                {
                    IsTempPasswordStackVisible = true;
                }

                // Any mode other than SignonMode, including reset, gets the reset wording.
                if (client.ForgotPasswordMode == ForgotPasswordMode.SignonMode)
                {
                    TopMessageText = "We will e-mail you a temporary password for signing in";
                }
                else
                {
                    TopMessageText = "If you already have a temporary password,Enter username below and we will e-mail you to reset your password";
                }
                // Writing the field avoids a notification for IsUsernameNotVisible, and
                // IsUsernameVisible is then set to true through its notifying setter.
                _IsUsernameNotVisible = false;
                IsUsernameVisible = !(_IsUsernameNotVisible);
            }
            finally {
                HideLoading();
            }
        }

        /// <summary>
        /// Hides the base OnResponse with new, so calls through the base type do not reach it. The
        /// base handling runs first, then the client decides whether the response is a successful
        /// recovery.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal new void OnResponse(AuthenticationResponse response)
        {
            base.OnResponse(response);

            if (this.client.ValidatePasswordRecoveryResponse(response))
            {
                AppLog.Message("Got Response  from Temp Password Response =>" + response.ToString());
                // A visible temporary password step marks the reset flow: the client shows its
                // resend dialog, and the request part and user name are hidden, leaving only the
                // temporary password entry. Without that step, the request came from sign-on and
                // the page simply goes back.
                if (_IsTempPassordStackVisible == true)
                {
                    this.client.PasswordTempKeyResendMsgDialog();
                    IsRequestTempPasswordStackVisible = false;
                    IsUsernameVisible = false;
                }
                else
                {

                    NavigationService.GoBackAsync();
                }

                return;
            }
            else
            {
                // A failed validation only logs the error type; the page state is left as it was.
                AppLog.Message("Invalid response from TempPassord=> " + response.ErrorType.ToString());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TempPasswordInvalid(string sErrorMessage)
        {
            NotValidMessageError = sErrorMessage;
            // The flag is raised only for a non-empty message. An empty or null message leaves it
            // as it was, since nothing resets it here.
            if (_NotValidMessageError != null && String.IsNullOrEmpty(_NotValidMessageError) == false)
            {
                IsTempPasswordInValid = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Destroy()
        {
            // Detaching before the base cleanup stops the long-lived client from calling back into
            // a destroyed view model.
            client.PasswordRecoveryResponseReady -= PasswordRecoveryResponse;
            base.Destroy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task<bool> RequestTempPasswordEnterUserNameTextChangeCommand()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task<bool> OnRequestTempPasswordCommand()
        {
            // Returns at once; the outcome arrives later through PasswordRecoveryResponseReady and
            // OnResponse.
            this.client.RequestTemporaryPassword(_savedUserName);
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task<bool> OnCancelCommand()
        {
            // Reset mode is stored before leaving, so the client is in reset mode the next time
            // this page is shown.
            client.ForgotPasswordMode = ForgotPasswordMode.ResetMode;
            _ = NavigationService.GoBackAsync();
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task<bool> ResetTempPasswordEnterUserNameTextChangeCommand()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task<bool> OnSubmitPasswordCommand()
        {
            // Writing the field clears the flag without notifying the view; the label only updates
            // when TempPasswordInvalid sets it to true again.
            _IsTempPasswordInValid = false;
            // An empty or null entry never reaches the client; the translated message is shown and
            // the command still completes with true.
            if (String.IsNullOrEmpty(_TempPasswordText))
            {
                TempPasswordInvalid(ResourcesExtension.Translate("invalid_password_message"));
                return true;
            }

            // The entered text is wrapped in a SecurePassword before it is handed to the client.
            SecurePassword requestedNewPassword = new SecurePassword(_TempPasswordText);
            AppLog.Message("Response TempText");
            this.client.SetTemporaryPasswordForResetMode(requestedNewPassword);
            return true;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task<bool> OnBackButtonCommand()
        {
            // Behaves like cancel: the client is set back to reset mode and navigation goes back
            // without awaiting the result.
            this.client.ForgotPasswordMode = ForgotPasswordMode.ResetMode;
            _ = NavigationService.GoBackAsync();
            return true;
        }
        #endregion
    }
}
