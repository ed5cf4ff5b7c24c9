/*
 * View model for a dialog that offers to turn on biometric login. SetNavigation must run first: it
 * captures the current username and creates the accept and cancel commands. Accepting runs a
 * biometric check and, on success, sends an enrollment request whose reply comes back to
 * EnrollResponse. The result goes out through the command assigned to OnValidationCommand, with
 * true after enrollment and false on cancel. Each property setter raises PropertyChanged so the
 * bound page updates.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Enterprise.Security.Authentication.Credentials;
using Plugin.Fingerprint.Abstractions;
using RalreLia.Authentication;
using RalreLia.Services;
using Xamarin.CommunityToolkit.Effects;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace RalreLia.BioMetrics
{
    public partial class EnableBiometricDialogViewModel : INotifyPropertyChanged
    {
        #region NotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Passes the caller's member name, so each setter below notifies under its own property
        /// name.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Fields

        /// <summary>
        /// Executed with true after enrollment succeeds or false on cancel, so it must be assigned
        /// before either path runs or the call throws.
        /// </summary>
        private AsyncCommand onValidationCommand;
        private string titleText;
        private FormattedString bodyText;
        private bool isAcceptStackVisible;
        private double borderWidth;
        private double widthOfButtons;
        private double textFont;
        private string loginUsername;
        private string errorMessage;
        private bool isFingerPrintInError;

        #endregion

        #region Properties

        public AsyncCommand OnValidationCommand
        {
            set
            {
                onValidationCommand = value;
                OnPropertyChanged();
            }
        }
        public string TitleText
        {
            set
            {
                titleText = value;
                OnPropertyChanged();
            }
        }
        public FormattedString BodyText
        {
            set
            {
                bodyText = value;
                OnPropertyChanged();
            }
        }
        public bool IsAcceptStackVisible
        {
            set
            {
                isAcceptStackVisible = value;
                OnPropertyChanged();
            }
        }
        public double BorderWidth
        {
            set
            {
                borderWidth = value;
                OnPropertyChanged();
            }
        }
        public double WidthOfButtons
        {
            set
            {
                widthOfButtons = value;
                OnPropertyChanged();
            }
        }

        public string ErrorMessage
        {
            set
            {
                errorMessage = value;
                OnPropertyChanged();
            }
        }

        public bool IsFingerPrintInError
        {
            set
            {
                isFingerPrintInError = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Management Logic

        public EnableBiometricDialogViewModel()
        {
        }

        public void SetNavigation(EnableBiometricDialogPage page)
        {
            var user = AuthenticationService.Instance.GetCurrentUser();
            // With no current user the null-conditional leaves the username null instead of
            // throwing.
            loginUsername = user?.Username;

            // The tap commands are created here rather than in the constructor, so they stay null
            // until this method runs.
            AcceptTapCommand = new AsyncCommand(OnAcceptTapped);
            CancelTapCommand = new Command(OnCancelTapped);
        }

        /// <summary>
        /// A null or empty message clears the error flag, and any other text sets it; for example,
        /// SetError() gives false with empty text, while SetError("x") gives true with "x".
        /// </summary>
        private void SetError(string error = "")
        {
            IsFingerPrintInError = (string.IsNullOrEmpty(error) ? false : true);
            ErrorMessage = error;
        }

        #endregion

        #region Command

        public ICommand CancelTapCommand { get; private set; }

        async void OnCancelTapped()
        {
            // Reports false through the result command, telling its owner the user declined.
            onValidationCommand.Execute(false);
        }

        #endregion

        #region API-Requests

        private async Task OnAcceptTapped()
        {
            var _biometricService = new RalreLia.BioMetrics.BioMetricService();
            var result = await _biometricService.AuthenticateCurrentUserAsync();

            // The null-conditional comparisons mean a null result matches no branch, and any
            // result other than these three leaves the dialog unchanged.
            if (result?.AuthenticationResult == FingerprintAuthenticationResult.Succeeded)
            {
                // The reference from the successful check goes out with the enrollment start
                // request, and EnrollResponse receives the reply.
                ApiClient.UserApi(this, PendingRequest.EnrollForLoginStart, result.Reference, EnrollResponse);
            }
            else if (result?.AuthenticationResult == FingerprintAuthenticationResult.Canceled)
            {
                // do nothing
            }
            else if (result?.AuthenticationResult == FingerprintAuthenticationResult.Failed)
            {
                IsFingerPrintInError = true;
                // The plugin's error message becomes the visible error text.
                SetError(result.ErrorMessage);
            }
        }
        #endregion

        #region API Response

        /// <summary>
        /// Callback handed to ApiClient.UserApi for the enrollment request; only the message's
        /// status and errors are read.
        /// </summary>
        internal void EnrollResponse(Api<UserCredentialResponse> message,
                                     UserCredentialResponse response)
        {
            if (message.Successful)
            {
                onValidationCommand.Execute(true);
            }
            else
            {
                // Only the first entry of ExceptionMessages is shown, so on failure the list must
                // hold at least one entry.
                SetError(message.ExceptionMessages[0]);
            }
        }
        #endregion

    }
}
