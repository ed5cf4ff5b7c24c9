/*
 * View model for a dialog that asks the user to confirm through biometrics. SetNavigation creates
 * the accept and cancel commands, so it must run before they are bound. The owner supplies
 * OnValidationCommand, which gets true after a successful biometric check or false on a cancel
 * tap. The text and size properties are write-only and just store their values in fields.
 */
using System;
using Xamarin.CommunityToolkit.Effects;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using System.Windows.Input;
using Plugin.Fingerprint.Abstractions;
using RalreLia.Authentication;

namespace RalreLia.BioMetrics
{
    public class DisableBiometricDialogViewModel
    {
        #region Types

        #endregion

        #region Fields

        private string titleText;
        private string bodyText;
        private double borderWidth;
        private double widthOfButtons;

        #endregion

        #region Properties

        public string TitleText
        {
            set { titleText = value; }
        }
        public string BodyText
        {
            set { bodyText = value; }
        }
        public double BorderWidth
        {
            set { borderWidth = value; }
        }
        public double WidthOfButtons
        {
            set { widthOfButtons = value; }
        }

        #endregion

        #region Management Logic

        public DisableBiometricDialogViewModel()
        {
        }

        /// <summary>
        /// The accept and cancel commands stay null until this runs.
        /// </summary>
        public void SetNavigation(DisableBiometricDialogPage page)
        {
            AcceptTapCommand = new Command(OnValidation);
            CancelTapCommand = new Command(OnCancelTapped);
        }

        #endregion

        #region Command

        public ICommand CancelTapCommand { get; private set; }

        async void OnCancelTapped()
        {
            // Reports a decline to the dialog owner; OnValidationCommand must already be assigned
            // or this throws.
            OnValidationCommand.Execute(false);
        }

        public ICommand AcceptTapCommand { get; private set; }

        /// <summary>
        /// Set by the dialog owner; its parameter is a bool meaning confirmed or declined.
        /// </summary>
        public ICommand OnValidationCommand { get; set; }

        /// <summary>
        /// Runs the biometric prompt on each accept tap, with a new service instance every time.
        /// </summary>
        async void OnValidation()
        {
            var _biometricService = new RalreLia.BioMetrics.BioMetricService();
            BiometricsResult result = await _biometricService.AuthenticateCurrentUserAsync();

            // The null-conditional makes a null result unequal to every case, so a null result,
            // Canceled or Failed never calls OnValidationCommand and the dialog stays open.
            if (result?.AuthenticationResult == FingerprintAuthenticationResult.Succeeded)
            {
                OnValidationCommand.Execute(true);
            }
            else if (result?.AuthenticationResult == FingerprintAuthenticationResult.Canceled)
            {
            }
            else if (result?.AuthenticationResult == FingerprintAuthenticationResult.Failed)
            {
            }
        }

        #endregion

        #region API-Requests

        #endregion
    }
}
