/*
 * View model for the page where the user enters an SMS verification code. The constructor builds
 * three commands that cannot overlap themselves: cancel goes back, submit runs ValidateCode, and
 * resubmit requests a new code for the current phone number text. It also builds a
 * ContactInfoClient. On navigation the page reads the phone number and a reverify flag, then calls
 * InformAboutCode with the matching VerificationScope.
 */
using System;
using Prism.Navigation;
using RalreLia.Views;
using Xamarin.Forms;
using Xamarin.CommunityToolkit.ObjectModel;
using RalreLia.Authentication.ContactInformation.Models;
using RalreLia.Services;
using RalreLia.ViewModels;
using Core.Contacts.vNext;
using System.Runtime.CompilerServices;

#nullable enable

namespace RalreLia.Authentication.ContactInformation.ViewModels
{
    public partial class VerifySMSPageViewModel : ViewModelBase
    {
        private readonly AsyncCommand cancelCommand;
        private readonly AsyncCommand submitCommand;
        private readonly AsyncCommand resubmitCodeCommand;
        private IPhoneNumber? _responseEnableSMSNumber;

        private string? eVerificationCodeText;
        private string? enumberText;
        private bool eIsSMSInValid;
        private string? eSMSErrorText;
        /// <summary>
        /// Nullable until a response is assigned.
        /// </summary>
        private SMSResponse? _SMSResponse;
        /// <summary>
        /// Built once from DependencyService-resolved context and configuration, like the client in
        /// the email page.
        /// </summary>
        private ContactInfoClient client;

        // Keep track of which SMS code was last toast-informed to prevent dupes
        // Static because we need this to be app-static, even if this
        // ViewModel is instantiated multiple times from multiple entry points
        private static DateTime? _lastVerifyToast;
        private static string? _lastVerifyFor;

        public AsyncCommand CancelCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return cancelCommand; }
        }

        public AsyncCommand SubmitCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return submitCommand; }
        }

        public AsyncCommand ReSubmitCodeCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return resubmitCodeCommand; }
        }

        public string VerificationCodeText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetData(ref eVerificationCodeText, value); }
        }

        /// <summary>
        /// Backed by enumberText, which the resubmit command reads when it runs, so a number set
        /// later is the one that gets used.
        /// </summary>
        public string SMSPhoneNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return enumberText; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetData(ref enumberText, value); }
        }

        public bool IsSMSInValid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return eIsSMSInValid; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetData(ref eIsSMSInValid, value); }
        }

        public string SMSErrorText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return eSMSErrorText; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetData(ref eSMSErrorText, value); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public VerifySMSPageViewModel(INavigationService navigationService)
            : base(navigationService)
        {
            // With allowsMultipleExecutions false, the command reports it cannot execute while its
            // task is running, so repeated taps during navigation are ignored.
            cancelCommand = new AsyncCommand(
                async () => await NavigationService.GoBackAsync(),
                allowsMultipleExecutions: false);

            submitCommand = new AsyncCommand(
                async () => await ValidateCode(),
                allowsMultipleExecutions: false);

            // The lambda reads enumberText at execution time rather than capturing its value at
            // construction.
            resubmitCodeCommand = new AsyncCommand(
                async () => await RequestNewCode(enumberText),
                allowsMultipleExecutions: false);

            client = new ContactInfoClient(
                DependencyService.Get<IDeviceContext>(),
                DependencyService.Get<IConfigurationRepository>());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // Set through the property so that SetData updates bound views and the resend command
            // sees the new number.
            SMSPhoneNumber = parameters.GetValue<string>(NavigationParameterKeys.PhoneNumberKey);

            // A missing key gives the default, false, which selects the onboarding scope.
            var bIsReverify = parameters.GetValue<bool>(NavigationParameterKeys.IsReverifyKey);

            // For example, a reverify flag of true passes VerificationScope.ReVerify, and false
            // passes VerificationScope.OnBoarding.
            await InformAboutCode(bIsReverify ? VerificationScope.ReVerify : VerificationScope.OnBoarding);
        }
    }
}
