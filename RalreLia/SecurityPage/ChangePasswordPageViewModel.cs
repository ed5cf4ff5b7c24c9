/*
 * A view model for the password change screen. The submit command sends the current, new and
 * confirmation passwords to Authentication.ChangePasswordAsync. On failure it flags the first
 * rejected field; on success it shows a completion popup, tears down the session and opens a login
 * route. A no-connectivity error shows a dialog, and a response then fetched from
 * IAuthenticationService goes through ChangePasswordResponse. That method repeats the success
 * steps or maps the error fields through ChangePasswordResponseError. The commands, that response
 * path and the text-changed command share the private backing fields, and some of them write those
 * fields directly.
 */
using Enterprise.Security.Authentication.Credentials;
using Prism.Navigation;
using Xamarin.CommunityToolkit.ObjectModel;
using System;
using System.Threading.Tasks;
using RalreLia.Enums;
using RalreLia.Models.Device;
using RalreLia.Services;
using RalreLia.ViewModels;
using RalreLia.Util.Extensions;
using RalreLia.Views.PopUps;
using RalreLia.Resources.Common;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace RalreLia.SecurityPage
{
    public class ChangePasswordPageViewModel : ViewModelBase
    {
        #region Properties
        /// <summary>
        /// Message for the new-password field. It is set through NotValidMessageError by submit,
        /// written directly by ChangePasswordResponseError, and emptied by the text-changed
        /// command.
        /// </summary>
        string _NotValidMessageError;
        string _ConfirmPasswordNotValidMessageError;
        string _CurrentPasswordNotValidMessageError;
        string username;

        /// <summary>
        /// Password texts as entered; submit passes all three unchanged, in current, new,
        /// confirmation order, to ChangePasswordAsync.
        /// </summary>
        string currentPasswordText;
        string newPasswordText;
        string confirmPasswordText;
        /// <summary>
        /// Per-field invalid flags start false. The submit command only ever sets them to true,
        /// while ChangePasswordResponseError can also reset the confirm and current flags to false.
        /// </summary>
        bool isNewPasswordInValid = false;
        bool isConfirmPasswordInValid = false;
        
        bool isCurrentPasswordInValid = false;

        /// <summary>
        /// Each command is built once in the constructor and exposed through a getter-only
        /// property.
        /// </summary>
        readonly AsyncCommand doneCommand;
        readonly AsyncCommand submitCommand;
        readonly AsyncCommand textChangedEventCommand;

        public string NotValidMessageError
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _NotValidMessageError = value;
        }

        public string ConfirmPasswordNotValidMessageError
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _ConfirmPasswordNotValidMessageError = value;
        }

        public string CurrentPasswordNotValidMessageError
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _CurrentPasswordNotValidMessageError = value;
        }

        public string CurrentPasswordText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.currentPasswordText = value;
        }

        public string NewPasswordText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.newPasswordText = value;
        }

        public string ConfirmPasswordText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.confirmPasswordText = value;
        }

        public bool IsNewPasswordInValid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.isNewPasswordInValid = value;
        }

        public bool IsConfirmPasswordInValid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.isConfirmPasswordInValid = value;
        }

        public bool IsCurrentPasswordInValid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.isCurrentPasswordInValid = value;
        }

        public AsyncCommand DoneCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => doneCommand;
        }

        public AsyncCommand SubmitCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => submitCommand;
        }

        [SuppressMessage("ReSharper", "UnusedMember.Global")]
        public AsyncCommand TextChangedEventCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => textChangedEventCommand;
        }

        #endregion Properties

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ChangePasswordPageViewModel(INavigationService navigationService) : base(navigationService)
        {
            // Goes back to the previous page, passing a ChangePassword parameter of true; the
            // navigation result is not inspected.
            doneCommand = new AsyncCommand(async () =>
            {
                var parameters = new NavigationParameters
                {
                    { "ChangePassword", true }
                };

                var resultNavigation = await NavigationService.GoBackAsync(parameters);
            });

            submitCommand = new AsyncCommand(async () =>
            {
                var response = await Authentication.ChangePasswordAsync(currentPasswordText, newPasswordText, confirmPasswordText);

                if (response.IsError)
                {
                    // The checks are first-match-wins. A password validation message or a
                    // checkpoint code error flags only the new-password field, even when
                    // confirmation or current-password errors are also set. With only a checkpoint
                    // code, the message written is the null PasswordValidationError.
                    if (response.PasswordValidationError != null || response.BluemixCheckPointCodeError != null)
                    {
                        IsNewPasswordInValid = true;
                        NotValidMessageError = response.PasswordValidationError;
                    }
                    else
                        if (response.IsConfirmationPasswordError)
                    {
                        IsConfirmPasswordInValid = true;
                        ConfirmPasswordNotValidMessageError = response.ConfirmationPasswordError;
                    }
                    else
                        if (response.IsCurrentPasswordError)
                    {
                        IsCurrentPasswordInValid = true;
                        CurrentPasswordNotValidMessageError = response.UserCredentialValidationError;
                    }
                    else
                        if (response.Error.HasValue)
                    {
                        // Only NotConnectivitySignal has a case, so any other Error value leaves
                        // the page as it was.
                        switch (response.Error)
                        {
                            case RalreLia.Enums.Error.NotConnectivitySignal:
                                // When the dialog returns true, the last change-password response
                                // is read from the authentication service. If it carries a
                                // Message, it is handled as a full response with the wrapper and
                                // its Message as the two arguments.
                                if (ShowNoConnectivityDialog())
                                {
                                    var changePasswordApi = Services.Get<IAuthenticationService>()?.ChangePasswordResponse();
                                    if (changePasswordApi?.Message != null)
                                        ChangePasswordResponse(changePasswordApi, changePasswordApi.Message);
                                }
                                break;
                        }
                    }
                    else
                    {
                        // Reached when IsError is set but no field flag and no Error value is:
                        // refresh server time, then show the reset-password alert popup.
                        await SyncServerTime.Fetch();
                        var containerView = new ZeroToleranceView(
                        this.Localized(PAYAM.AlertMessage),
                        this.Localized(PAYAM.Alert_PageResetPassword),
                        this.Localized(PAYAM.Alert_PageResetPassIdcMessage),
                        this.Localized(PAYAM.Ok));
                        BindingContext = containerView;
                        // OK closes every popup and goes back. If going back reports an Exception,
                        // it navigates to BankLogin with fromReset=true instead.
                        containerView.PositiveActionCommand = new AsyncCommand(async () =>
                        {
                            await PopupNavigation.PopAllAsync();
                            var parameters = new NavigationParameters
                            {
                            };

                            var resultNavigation = await NavigationService.GoBackAsync(parameters);
                            if (resultNavigation.Exception != null)
                                await NavigationService.NavigateAsync($"{AppRoutes.BankLogin}?fromReset={true}");
                        });
                        await PopupNavigation.PushAsync(containerView);
                    }
                }
                else
                {
                    // Same success steps as ChangePasswordResponse, except that the biometrics
                    // flag is left untouched and there is no PopToRootAsync.
                    await PopupNavigation.PushAsync(
                        new TransactionCompletedView(
                        this.Localized(PAYAM.RestoreAccess),
                        this.Localized(PAYAM.Alert_SuccesPasswordChanged),
                        this.Localized(PAYAM.Ok)));

                    await SyncServerTime.Fetch();

                    // Leaving zero-tolerance mode also records the welcome message as watched, so
                    // both settings change together.
                    if (Settings.IsZeroTolerance)
                    {
                        Settings.WelcomeMessageRecord = WelcomeMessageStatus.WelcomeMessageWatched.ToString();
                        Settings.IsZeroTolerance = false;
                    }

                    // The session is torn down before a login route is opened.
                    ExitProcessing();
                    ClosePopupAllAsync();

                    // The biometric login page is chosen only when biometrics are active and
                    // Parameters is non-null; it receives the stored username.
                    if (UserHelper.IsLoginWithBiometricsActive && Parameters != null)
                    {
                        var navigationParameter = new NavigationParameters
                            {
                            {NavigationParameter.Username, Settings.Username}
                        };

                        NavigationService.NavigateAsync(AppRoutes.LastBiometricsLogin, navigationParameter);
                    }
                    else
                    {
                        NavigationService.NavigateAsync(AppRoutes.BankLogin);
                    }
                }
            });

            // Clears the new-password message and the base Title and Message, then waits 500 ms
            // before the command completes.
            textChangedEventCommand = new AsyncCommand(async () =>
            {
                _NotValidMessageError = string.Empty;
                Title = string.Empty;
                Message = string.Empty;
                await Task.Delay(500);
            });
        }

        /// <summary>
        /// Marks first use done, deinitializes Authentication and resets the master token creation
        /// date to DateTime.MinValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExitProcessing()
        {
            Settings.FirstTimeUsage = false;
            Authentication.Deinitialize();
            Settings.MasterTokenCreatedDate = DateTime.MinValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            try
            {
                if (parameters.ContainsKey(NavigationParameter.MenuRowCommand))
                {
                    CurrentPasswordPlaceHolder = this.Localized(PAYAM.ValueDefaultOld);
                    WelcomeMessagePage = false;
                }

                if (parameters.ContainsKey(NavigationParameter.WelcomePage))
                {
                    MassageLabel = this.Localized(PAYAM.FristLogInPageMessage);
                    WelcomeMessagePage = true;
                    CurrentPasswordPlaceHolder = this.Localized(PAYAM.CurrentPasskey);
                }

                // Server time is refreshed on every arrival at the page, after the placeholders
                // are set.
                await SyncServerTime.Fetch();
            }
            catch (Exception exception)
            {
                await HandleException(exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal async void ChangePasswordResponse(
            Services.Api<UserCredentialResponse> message, UserCredentialResponse response)
        {
            if (response.IsSuccess)
            {
                await PopupNavigation.PushAsync(new TransactionCompletedView(
                        this.Localized(PAYAM.RestoreAccess),
                        this.Localized(PAYAM.Alert_SuccesPasswordChanged),
                        this.Localized(PAYAM.Ok)));

                await SyncServerTime.Fetch();

                if (Settings.IsZeroTolerance)
                {
                    Settings.WelcomeMessageRecord = WelcomeMessageStatus.WelcomeMessageWatched.ToString();
                    Settings.IsZeroTolerance = false;
                }

                ExitProcessing();
                ClosePopupAllAsync();
                // Popups are closed and the stack popped to root before navigating to a login
                // route.
                PopToRootAsync();

                // UserHelper.IsLoginWithBiometricsActive must be false to avoid navigation to boarding after configuring biometrics in settings
                var lastBiometricsLogin = UserHelper.IsLoginWithBiometricsActive;
                // The flag is cleared before the branch. Only the BankLogin path restores it, so
                // after the biometric login route it stays false.
                UserHelper.IsLoginWithBiometricsActive = false;

                if (lastBiometricsLogin && Parameters != null)
                {
                    var navigationParameter = new NavigationParameters
                    {
                        {NavigationParameter.Username, Settings.Username}
                    };

                    await NavigationService.NavigateAsync(AppRoutes.LastBiometricsLogin, navigationParameter);
                }
                else
                {
                    UserHelper.IsLoginWithBiometricsActive = lastBiometricsLogin;

                    await NavigationService.NavigateAsync(AppRoutes.BankLogin);
                }
            }
            else
            {
                // Failure path: server time is refreshed first, then fields are flagged from the
                // response.
                await SyncServerTime.Fetch();

                ChangePasswordResponseError(message, response);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChangePasswordResponseError(
            Services.Api<UserCredentialResponse> message, UserCredentialResponse response)
        {
            // A response that is neither successful nor flagged IsError changes nothing.
            if (!response.IsError)
            {
                return;
            }

            // Built from the wrapper's Message fields (checkpoint code, occurrence time,
            // identifier), but only shown for internal server errors.
            var currentException = new DeviceException(message.Message.BluemixCheckPointCodeError,
                message.Message.TechnicalErrorOccurrenceDateTime, message.Message.TechnicalErrorIdentifier);

            if (response.IsInternalServerError)
            {
                ShowInternalServerServerErrorDialog(currentException);
                return;
            }

            // The new-password message falls back to the confirmation error. Example:
            // PasswordValidationError null and ConfirmationPasswordError "x" give "x" for both the
            // new and confirm messages.
            _NotValidMessageError = response.PasswordValidationError == null ? response.ConfirmationPasswordError : response.PasswordValidationError;
            _ConfirmPasswordNotValidMessageError = response.ConfirmationPasswordError;
            _CurrentPasswordNotValidMessageError = "";

            // Every error that is not an internal server error flags the new-password field.
            IsNewPasswordInValid = true;

            // The confirm flag is true only when a confirmation message exists and
            // IsConfirmationPasswordError is also set. The message becomes "" when there is none.
            isConfirmPasswordInValid = response.ConfirmationPasswordError == null ? false : response.IsConfirmationPasswordError;
            ConfirmPasswordNotValidMessageError = response.ConfirmationPasswordError == null ? "" : response.ConfirmationPasswordError;

            // The current-password flag needs a non-empty credential error, yet its message was
            // set to "" above.
            isCurrentPasswordInValid = response.UserCredentialValidationError != null &&
                                       response.UserCredentialValidationError != "";
        }
    }
}
