/*
 * Drives a login screen that accepts a username and a fixed-length PIN password, offers
 * fingerprint express login, and reacts to finished authentication calls. OnAppearing and
 * InitUserInterface reset the view and load the PIN length, and may start express login at once.
 * The page is registered as the finaliser for AuthenticationResponse calls, so OnApiFinalize
 * receives each result and branches on its call context and result. It either saves credentials
 * and moves on through the view model, or fills the view model's ConnectionFailureViewModel and
 * calls HandleInitRequestFailure to show the failure panel. _viewModel is re-read from
 * BindingContext in several places, so the binding context must be a LoginPageViewModel before any
 * of them run.
 */
using System.Threading.Tasks;
using FFImageLoading.Transformations;
using Prism.Ioc;
using RalreLia.Tabs.Dashboard;
using Syncfusion.XForms.Buttons;
using System;
using RalreLia.Authentication;
using Newtonsoft.Json;
using RalreLia.Services;
using Xamarin.Essentials;
using Enterprise.Security.Authentication;
using Plugin.Fingerprint;
using Plugin.Fingerprint.Abstractions;
using RalreLia.Controls;
using System.Runtime.CompilerServices;
using RalreLia.Markdown;
using Xamarin.Forms;

namespace RalreLia.Authentication
{
    public partial class LoginPage : ContentPage, IApiFinalize<AuthenticationResponse>
    {
        public LoginPage()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent because it writes to the named XAML controls and
            // casts BindingContext.
            InitUserInterface();
        }




        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Refreshes the cached view model, since the binding context may have been set after
            // the constructor ran.
            _viewModel = (LoginPageViewModel)this.BindingContext;

            // Clears the entry fields every time the page reappears; HandleInitRequestFailure
            // later copies them back from the view model when an error is shown.
            InitUserInterface();
            int pinLength = 4;
            try
            {
                // If the lookup throws, the default of 4 is kept. InitUserInterface starts its own
                // background lookup, so PinLength may be set twice, by whichever finishes last.
                pinLength = await _viewModel.GetPinLength();
            }
            catch
            {

            }

            _viewModel.PinLength = pinLength;
            {


                // Express login needs both device support and the user's saved opt-in; a false
                // from either step leaves IsCrossFingerprintSupport false and skips the call.
                _viewModel.IsCrossFingerprintSupport = await CrossFingerprint.Current.IsAvailableAsync();
                if (_viewModel.IsCrossFingerprintSupport)
                { _viewModel.IsCrossFingerprintSupport = await _viewModel.GetUseFingerPrintToLogin(); }
                if (_viewModel.IsCrossFingerprintSupport)
                {
                    // Tagging the request as ExpressLogin makes OnApiFinalize take its
                    // ExpressLogin branch when the result comes back.
                    _viewModel.ApiMessage = Api<AuthenticationResponse>.CallContext.ExpressLogin;
                    Random rnd = new Random(DateTime.Now.Millisecond);
                    // Next(1, 100000) gives an id from 1 to 99999, so the id is never zero and
                    // never has more than five digits.
                    _viewModel.CurrentRequestId = rnd.Next(1, 100000).ToString();
                    _viewModel.ExecuteAuthentication();
                }
            }
        }



        private void CloseSpinner()
        {
            // Hides the loader before closing the waiting overlay.
            Waiting.HideLoader();
            Waiting.Close();
        }



        void InitUserInterface()
        {
            _viewModel = (LoginPageViewModel)BindingContext;
            // Starts with the failure panel and the resolve option hidden, so an earlier error
            // does not carry over.
            _viewModel.ConnectionFailureViewModel.IsVisible = false;
            _viewModel.IsResolveVisible = false;
            Password.Placeholder = "Password";
            Username.Text = "";
            Password.Text = "";
            // Fetches the PIN length without blocking the caller; a failed lookup falls back to 4,
            // so the continuation can read Result without it throwing.
            _ = Task<int>.Run(async () =>
            {
                int pinLength = 4;
                try
                {
                    pinLength = await _viewModel.GetPinLength();
                }
                catch
                {

                }

                return pinLength;
            }).ContinueWith(pinLength =>
            {
                // Runs only after the lookup task ends, so this assignment can land after other
                // code has already set PinLength.
                _viewModel.PinLength = pinLength.Result;
            });
        }

        private void HandleInitRequestFailure(Api<AuthenticationResponse> message, AuthenticationResponse response)
        {
            // Shared by every failure path: it restores the typed credentials cleared by
            // InitUserInterface and opens the failure panel.
            Waiting.Close();
            Username.Text = _viewModel.Username;
            Password.Text = _viewModel.Password;
            SetError("Connection Failed");
            _viewModel.ConnectionFailureViewModel.IsVisible = true;
            if (message != null)
            {
                // A null message leaves any ApiRequest the caller already set in place; callers
                // that want no retry target set ApiRequest to null themselves before calling with
                // null.
                _viewModel.ConnectionFailureViewModel.ApiRequest = message;
            }
        }

        public void SetFingerprintVisibility(bool visible)
        {
            // Showing uses the stored fingerprint sizes and a 50-unit label; hiding sets width and
            // height to 0, which collapses the space without changing IsVisible.
            if (visible)
            {
                fingerPrintView.HeightRequest = FingerPrintHeightRequest;
                fingerPrintView.WidthRequest = FingerPrintWidthRequest;
                lbFingerPrint.HeightRequest = 50;
            }
            else
            {
                fingerPrintView.HeightRequest = 0;
                fingerPrintView.WidthRequest = 0;
                lbFingerPrint.HeightRequest = 0;
            }
        }

        private void SetError(string error = "")
        {
            _viewModel = (LoginPageViewModel)BindingContext;
        }
        private void UseFingerPrintTapExecuted(object obj)
        {
            _ = (LoginPageViewModel)BindingContext;
        }

        private async void AppUpdatePage_Canceled(object o, SytadorDialogEventArgs e)
        {
            // Declining the update prompt just retries authentication with the view model's
            // current state.
            _viewModel.ExecuteAuthentication();

        }

        private async void AppUpdatePage_Accepted(object o, SytadorDialogEventArgs e)
        {
            try
            {
                // Any failure building the URI or launching it is swallowed, so the page stays as
                // it was.
                var uri = new Uri(_viewModel.ConnectionFailureViewModel.GetUpdateUrl().ToString());
                await Launcher.OpenAsync(uri);
            }
            catch (Exception)
            {
            }

        }
        public void OnApiFinalize(Api<AuthenticationResponse> message, AuthenticationResponse response)
        {
            // Every step runs on the main thread because this method updates controls and
            // bindings; work pushed into Task.Run below must hop back the same way.
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    Waiting.Close();
                    // The resolve option shows for any ResultCode that is not the text name of
                    // Success. The same comparison holds for a null ResultCode, which is not equal
                    // to that name.
                    _viewModel.IsResolveVisible = response.ResultCode != Api<AuthenticationResponse>.CallResult.Success.ToString();
                    if (!_viewModel.IsExpressLogin)
                    {
                        _viewModel.IsAuthenticating = false;
                    }
                    _viewModel.ConnectionFailureViewModel.HideAlert = true;
                    // Defaults to 1 so the install-related error handling further down runs only
                    // when the stored value is actually read as 0.
                    int installOccurred = 1;
                    try
                    {
                        installOccurred = await _viewModel.GetInstallOccurred();
                    }
                    catch
                    {

                    }

                    _viewModel.ConnectionFailureViewModel.Title = "Verify Account Information";
                    _viewModel.ConnectionFailureViewModel.BaseMessage = _viewModel.AlertFailureMessage;
                    // SupressPanic is cleared here and set again only by the ExpressLogin paths
                    // that show the failure panel.
                    _viewModel.SupressPanic = false;
                    switch (message.Context)
                    {
                        case Api<AuthenticationResponse>.CallContext.UpdateProduction:
                            // Only attaches the request to the failure panel, so a later retry can
                            // resend it; nothing is shown here.
                            _viewModel.ConnectionFailureViewModel.ApiRequest = message;

                            break;
                        case Api<AuthenticationResponse>.CallContext.ExpressLogin:

                            // When RedirectFailedQueries is set, a failed express login is left
                            // without any UI response.
                            if (!_model.RedirectFailedQueries)
                            {
                                if (await Api<AuthenticationResponse>.ApiCanProceed())
                                {
                                    Waiting.Close();
                                    // Shows the failure panel with this request attached for
                                    // retry, and suppresses the panic state.
                                    _viewModel.SupressPanic = true;
                                    HandleInitRequestFailure(message, response);
                                }
                            }

                            break;
                        case Api<AuthenticationResponse>.CallContext.CheckPasswordStatus:
                            _viewModel.ResetAPI = false;
                            switch (message.Result)
                            {
                                case Api<AuthenticationResponse>.CallResult.Success:
                                    await Task.Run(async () =>
                                    {
                                        // Runs on a background thread; nothing awaited after it
                                        // touches the UI.
                                        await _viewModel.SavePassword();
                                    });

                                    break;
                                default:
                                    // Account lock is checked first. The server's own message is
                                    // shown, retry is turned off, and HideAlert is set to false
                                    // after HandleInitRequestFailure, which overrides the true set
                                    // at the top.
                                    if ((response.ResultCode != null) && response.ResultCode == Api<AuthenticationResponse>.CallResult.AccountLocked.ToString())
                                    {
                                        _viewModel.ConnectionFailureViewModel.ApiRequest = message;
                                        _viewModel.ConnectionFailureViewModel.UseRetry = false;
                                        _viewModel.ConnectionFailureViewModel.BypassErrorMessage = true;
                                        HandleInitRequestFailure(null, null);
                                        _viewModel.ConnectionFailureViewModel.Message = response.Message;
                                        _viewModel.ConnectionFailureViewModel.HideAlert = false;
                                    }
                                    else if (response.StatusText != null && response.StatusText.Contains("Not Found"))
                                    {
                                        // The view model's AlertFailureMessage acts as a format
                                        // string; the guidance sentence is placed into its first
                                        // placeholder.
                                        AlertFailureMessage.Text = string.Format(_viewModel.AlertFailureMessage, "Try returning to Sytador Mobile home page to renew your authentication.");
                                        AlertFailure.IsVisible = true;
                                    }
                                    else if (message.BackOff)
                                    {
                                        // Back-off failures keep the request attached and leave
                                        // UseRetry as it was, and they ask the panel to check the
                                        // network.
                                        _viewModel.ConnectionFailureViewModel.ApiRequest = message;
                                        HandleInitRequestFailure(null, null);
                                        _viewModel.ConnectionFailureViewModel.BypassErrorMessage = false;
                                        _viewModel.ConnectionFailureViewModel.CheckNetwork = true;
                                    }
                                    else
                                    {
                                        // Picks the alert text from the logon status stored in the
                                        // view model. For the four named statuses the failure
                                        // panel also opens, with no request, no retry and an empty
                                        // message, but only when installOccurred is 0.
                                        switch (_viewModel.UserLogonResult)
                                        {
                                            case (int)AuthenticationResponse.Status.Locked:
                                                AlertFailureMessage.Text = _viewModel.AccountLockedLanguage + Sytador_Phone_Number()
                                                    + _viewModel.AccountLockedLanguage2;
                                                break;
                                            case (int)AuthenticationResponse.Status.InvalidUserNamePassword:
                                                AlertFailureMessage.Text = _viewModel.InvalidUserNamePassword;
                                                if(installOccurred == 0)
                                                {
                                                    _viewModel.ConnectionFailureViewModel.ApiRequest = null;
                                                    _viewModel.ConnectionFailureViewModel.CheckNetwork = true;
                                                    _viewModel.ConnectionFailureViewModel.BypassErrorMessage = true;
                                                    _viewModel.ConnectionFailureViewModel.UseRetry = false;
                                                    HandleInitRequestFailure(null, null);
                                                    _viewModel.ConnectionFailureViewModel.Message = "";
                                                    _viewModel.ConnectionFailureViewModel.HideAlert = false;
                                                }

                                                break;
                                            case (int)AuthenticationResponse.Status.InvalidAccountAndPassword:
                                                AlertFailureMessage.Text = _viewModel.InvalidAccountAndPassword;
                                                if (installOccurred == 0)
                                                {
                                                    _viewModel.ConnectionFailureViewModel.ApiRequest = null;
                                                    _viewModel.ConnectionFailureViewModel.CheckNetwork = true;
                                                    _viewModel.ConnectionFailureViewModel.BypassErrorMessage = true;
                                                    _viewModel.ConnectionFailureViewModel.UseRetry = false;
                                                    HandleInitRequestFailure(null, null);
                                                    _viewModel.ConnectionFailureViewModel.Message = "";
                                                    _viewModel.ConnectionFailureViewModel.HideAlert = false;
                                                }

                                                break;
                                            case (int)AuthenticationResponse.Status.InvalidCoreCustomerId:
                                                AlertFailureMessage.Text = _viewModel.InvalidCoreCustomerId;
                                                if (installOccurred == 0)
                                                {
                                                    _viewModel.ConnectionFailureViewModel.ApiRequest = null;
                                                    _viewModel.ConnectionFailureViewModel.CheckNetwork = true;
                                                    _viewModel.ConnectionFailureViewModel.BypassErrorMessage = true;
                                                    _viewModel.ConnectionFailureViewModel.UseRetry = false;
                                                    HandleInitRequestFailure(null, null);
                                                    _viewModel.ConnectionFailureViewModel.Message = "";
                                                    _viewModel.ConnectionFailureViewModel.HideAlert = false;
                                                }

                                                break;
                                            case (int)AuthenticationResponse.Status.TempPasswordExpired:
                                                AlertFailureMessage.Text = _viewModel.TempPasswordNetBankerExpired;
                                                if (installOccurred == 0)
                                                {
                                                    _viewModel.ConnectionFailureViewModel.ApiRequest = null;
                                                    _viewModel.ConnectionFailureViewModel.CheckNetwork = true;
                                                    _viewModel.ConnectionFailureViewModel.BypassErrorMessage = true;
                                                    _viewModel.ConnectionFailureViewModel.UseRetry = false;
                                                    HandleInitRequestFailure(null, null);
                                                    _viewModel.ConnectionFailureViewModel.Message = "";
                                                    _viewModel.ConnectionFailureViewModel.HideAlert = false;
                                                }

                                                break;
                                            default:
                                                // Any other status gets the generic text, and the
                                                // request is attached with retry off.
                                                AlertFailureMessage.Text = _viewModel.GenericMessageV2;
                                                _viewModel.ConnectionFailureViewModel.ApiRequest = message;
                                                _viewModel.ConnectionFailureViewModel.UseRetry = false;
                                                _viewModel.ConnectionFailureViewModel.BypassErrorMessage = false;

                                                HandleInitRequestFailure(null, null);
                                                break;
                                        }

                                    }
                                    break;
                            }

                            break;
                        case Api<AuthenticationResponse>.CallContext.Login:
                            // Starts as invalid so that only a confirmed save below marks the
                            // credentials valid.
                            response.IsValidCredentials = false;
                            int isWaitingOn = 0;
                            try
                            {
                                // Read before the switch so the Success path can keep this stored
                                // value unless the response demands a challenge; a failed read
                                // leaves 0.
                                isWaitingOn = await _viewModel.GetIsWaitingOn();
                            }
                            catch
                            {

                            }


                            switch (message.Result)
                            {
                                case Api<AuthenticationResponse>.CallResult.Success:
                                    // Cleared before any further processing, in both the Success
                                    // and ChallengeRequired paths.
                                    Preferences.Set("MustQueue", false);
                                    await Task.Run(async () =>
                                    {
                                        // Cookies and challenge state are refreshed before the
                                        // result is saved, because the validity check depends on
                                        // the saved result.
                                        await _viewModel.RefreshCookies();
                                        await _viewModel.RefreshChallengeProcessing();
                                        response.IsValidCredentials = await _viewModel.AuthenticationResultSaveLogContent(response);
                                        if (response.IsValidCredentials)
                                        {
                                            if (response.ResultCode == AuthenticationResponse.AccountInquiry.ChallengeRequired.GetValue())
                                            {
                                                // Example: a stored value of 0 with ResultCode equal
                                                // to ChallengeRequired's value is stored as 1; any
                                                // other ResultCode keeps the stored value.
                                                isWaitingOn = 1;
                                            }

                                            await _model.SetValue(Constant.Storage.IsWaitingOn, isWaitingOn, Storage.Global);
                                            _model.SetValueWithKey(Constant.Storage.FormLoginUsername, _viewModel.Username, Storage.App);
                                            // Username and password go to encrypted storage under
                                            // the fingerprint keys, and express login reads them
                                            // later. Only the username goes to app storage.
                                            await _model.SetValue(Constant.Storage.ThumbPrintUsername, _viewModel.Username, Storage.Encrypted);
                                            await _model.SetValue(Constant.Storage.ThumbPrintPassword, _viewModel.Password, Storage.Encrypted);
                                            await _viewModel.BeginNavigationTransitionToProduction();



                                        }
                                        else
                                        {
                                            // Invalid credentials still navigate, but the message
                                            // is rewritten as an undetermined Login error first,
                                            // so later code sees a failure.
                                            message.Result = Api<AuthenticationResponse>.CallResult.NotDeterminedError;
                                            message.Context = Api<AuthenticationResponse>.CallContext.Login;
                                            _viewModel.ApiMessage = Api<AuthenticationResponse>.CallContext.Login;
                                            await _viewModel.BeginNavigationTransitionToProduction();
                                        }
                                        // Runs for valid and invalid credentials alike, storing
                                        // UserResult as its integer value under the
                                        // password-change key and in the database.
                                        await _model.SetValueWithKey(Constant.Setting.IsPasswordChangeRequired, (int)response.UserResult, Storage.Global);
                                        await _viewModel.UpdateUserResultInDatabase(response.UserResult);
                                    });


                                    break;
                                case Api<AuthenticationResponse>.CallResult.ChallengeRequired:
                                    Preferences.Set("MustQueue", false);
                                    await Task.Run(async () =>
                                    {

                                        await _viewModel.RefreshCookies();
                                        // In this path the credentials are saved and checked only
                                        // when the challenge passes. A passed challenge with
                                        // invalid credentials does nothing more.
                                        bool challengePassed = await _viewModel.RefreshChallengeProcessing();
                                        if (challengePassed)
                                        {
                                            response.IsValidCredentials = await _viewModel.AuthenticationResultSaveLogContent(response);
                                            if (response.IsValidCredentials)
                                            {
                                                // Always 1 here, whatever was stored before, and the
                                                // username is also written to global storage, which
                                                // the Success path does not do.
                                                isWaitingOn = 1;
                                                await _model.SetValue(Constant.Storage.IsWaitingOn, isWaitingOn, Storage.Global);
                                                await _model.SetValue(Constant.Storage.FormLoginUsername, _viewModel.Username, Storage.Global);
                                                _model.SetValueWithKey(Constant.Storage.FormLoginUsername, _viewModel.Username, Storage.App);
                                                await _model.SetValue(Constant.Storage.ThumbPrintUsername, _viewModel.Username, Storage.Encrypted);
                                                await _model.SetValue(Constant.Storage.ThumbPrintPassword, _viewModel.Password, Storage.Encrypted);
                                                await _viewModel.BeginNavigationTransitionToProduction();

                                            }
                                        }
                                        else
                                        {
                                            // This code runs inside Task.Run, so the failure panel
                                            // must be sent back to the main thread.
                                            Device.BeginInvokeOnMainThread(() => HandleInitRequestFailure(message, response));
                                        }
                                    });
                                    break;
                                default:
                                    // Any other result is marked undetermined and logged; nothing
                                    // is shown and no navigation happens.
                                    message.Result = Api<AuthenticationResponse>.CallResult.NotDeterminedError;
                                    await _viewModel.AuthenticationResultSaveLogContent(response);
                                    break;
                            }

                            break;
                    }
                }
                catch (Exception)
                {
                    // Any exception thrown above repeats the common resets but hides the resolve
                    // option.
                    Waiting.Close();
                    _viewModel.IsResolveVisible = false;
                    if (!_viewModel.IsExpressLogin)
                    {
                        _viewModel.IsAuthenticating = false;
                    }
                    _viewModel.ConnectionFailureViewModel.HideAlert = true;
                    _viewModel.ConnectionFailureViewModel.Title = "Verify Account Information";
                    _viewModel.ConnectionFailureViewModel.BaseMessage = _viewModel.AlertFailureMessage;
                    _viewModel.SupressPanic = false;
                    // Rewrites the context to ExpressLogin, so the attached request is resent as
                    // an express login if the user retries.
                    message.Context = Api<AuthenticationResponse>.CallContext.ExpressLogin;
                    if (!_model.RedirectFailedQueries)
                    {
                        _viewModel.SupressPanic = true;
                        HandleInitRequestFailure(message, response);
                    }
                }
            });


        }








        public void Password_Focused(object sender, FocusEventArgs e)
        {
            // The placeholder is cleared while the field has focus and restored on unfocus.
            Password.Placeholder = "";
        }
        public void Password_Unfocused(object sender, FocusEventArgs e)
        {
            Password.Placeholder = "Password";
        }
        public async void LoginButton_BlockingClicked(object sender, EventArgs e)
        {
            int pinLength = 4;
            try
            {
                // The expected length comes from _model here, not from the view model, and falls
                // back to 4 if the read throws.
                pinLength = await _model.GetPinLength();
            }
            catch
            {

            }


            // Only an exact length match submits. Example: with a PIN length of 4, "123" and
            // "12345" both show the dialog and "1234" runs the login command.
            if (_viewModel.Password.Length != pinLength)
            {

                // A single OK button closes the dialog; the body text is the view model's
                // PasswordMessage.
                RalreLia.Controls.Waiting.ShowDialog("Login Credentials", new SytadorDialogButton[]
                {
                                        new SytadorDialogButton()
                                        {
                                            BackgroundColor = Color.White,
                                            Color = Color.FromHex("FF5800"),
                                            FontCustom = "Muli-Bold",
                                            Font = 15,
                                            Text = "OK"
                                        }
                }, _viewModel.PasswordMessage);
            }
            else
            {
                await _viewModel.PressLogInCommand.ExecuteAsync();
            }


        }

        public void LocateButton_BlockingClicked(object sender, EventArgs e)
        {
            // Records the login page as the origin before the locator opens.
            _model.CameFrom = Page.LoginPage;
            _viewModel.OpenBankLocator();
        }
        public void Handle_Focused(object sender, FocusEventArgs e)
        {
            // The sender must be a Frame whose Content is an SfCheckBox, or the casts throw. Focus
            // sets the border and the text to the same highlight colour.
            Frame f = (Frame)sender;
            f.BorderColor = Color.FromHex("#FF5800");
            SfCheckBox checkBox = (SfCheckBox)((Frame)sender).Content;
            checkBox.TextColor = Color.FromHex("#FF5800");
        }

        public void Handle_Unfocused(object sender, FocusEventArgs e)
        {
            Frame f = (Frame)sender;
            // Restores the resting colour on both the frame border and the checkbox text, matching
            // Handle_Focused.
            f.BorderColor = Color.FromHex("#B3B3B3");
            SfCheckBox checkBox = (SfCheckBox)((Frame)sender).Content;

            checkBox.TextColor = Color.FromHex("#B3B3B3");
        }
    }
}
