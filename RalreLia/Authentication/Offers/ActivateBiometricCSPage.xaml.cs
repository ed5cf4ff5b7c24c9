/*
 * Offers to activate biometric sign-in. On first appearance it checks availability through
 * AuthenticationClient.Current and, depending on the platform, prompts for enrollment, runs a
 * challenge followed by enrollment, or leaves at once. Every path that completes calls BioGoneUI,
 * which pops the page and raises Activated with empty arguments. On iOS with biometrics available,
 * the order is CreateChallenge, OnResponse, Service.BioMetricEnrolmentAsync, then EnrollResponse.
 */
using System;
using Core.Security.Authentication.Biometrics;
using Enterprise.Security.Authentication;
using Prism.AppModel;
using Prism.Common;
using Prism.Ioc;
using Prism.Modularity;
using Prism.Navigation;
using RalreLia.Services;
using RalreLia.Views;
using Enterprise.Services;
using RalreLia.Models;
using System.Security.Cryptography;
using Enterprise.Security.Authentication.Credentials;
using Prism.Behaviors;
using RalreLia.Services.OfflineData;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using RalreLia.Authentication;
using RalreLia;

namespace RalreLia.Authentication.Offers
{
    public class ActivateBioMetricsCSPage : ContentPage, IChallengeHandler
	{
        public event ActivateBioMetricsDelegate Activated;

        public bool IsWesternUnion { set; private get; }

        /// <summary>
        /// The flag is set before InitBiometrics runs, so each page instance starts the flow at
        /// most once.
        /// </summary>
        private bool _biometricsInitialized;

        public virtual void OnActivated(ActivateBioMetricsEventArgs e)
        {
            Activated?.Invoke(this, e);
        }

        public ActivateBioMetricsCSPage ()
		{
            InitUI();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (!_biometricsInitialized)
            {
                _biometricsInitialized = true;
                InitBiometrics();
            }
        }

        async private void BioGoneUI()
        {
            // The pop is awaited before Activated is raised, so handlers run after the page has
            // left the navigation stack.
            await Navigation.PopAsync();
            Activated?.Invoke(this, new ActivateBioMetricsEventArgs());
        }

        async private void InitUI()
        {

        }
        async private void InitBiometrics()
        {
            switch (AuthenticationClient.Current.Biometrics.Availability)
            {
                // Some cases leave the page open without raising Activated. They are NotSupported,
                // and NotEnrolled either off Android or when the enrollment prompt returns false.
                case BiometricsAvailability.NotSupported:
                    break;
                case BiometricsAvailability.NotEnrolled:
                    if (ApplicationService.IsAndroidPlatform)
                    {
                        if (AuthenticationClient.Current.Biometrics.PromptForEnrollment())
                        {
                            BioGoneUI();
                        }
                    }
                    break;
                case BiometricsAvailability.Available:
                    if (ApplicationService.IsiOSPlatform)
                    {
                        // The page passes itself as the challenge handler, which it can do because
                        // it implements IChallengeHandler.
                        var response = await ApplicationService.CreateChallenge(ApplicationService.UserId, null, this);
                        this.OnResponse(response);
                    }
                    else
                    {
                        BioGoneUI();
                    }
                    break;
            }
        }

        internal async void OnResponse(AuthenticationResponse response)
        {
            // A failed challenge ends the flow here, with no enrollment and no Activated event.
            if (response.WasSuccessful() == false)
            {
                return;
            }
            Service.BioMetricEnrolmentAsync(this.EnrollResponse);
        }

        internal async void EnrollResponse(Api<UserCredentialResponse> message, UserCredentialResponse response)
        {
            // The callback's arguments are not examined, so any enrollment reply closes the page.
            BioGoneUI();
        }
    }
}
