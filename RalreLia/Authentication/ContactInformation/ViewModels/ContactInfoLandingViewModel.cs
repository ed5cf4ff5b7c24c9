#pragma warning disable CS4014
using Core.Contacts.vNext;
using Core.Notification;
using Prism.Navigation;
using Syncfusion.ListView.XForms;
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using RalreLia.Authentication.ContactInformation.Models;
using RalreLia.Authentication.ContactInformation.ScreenPopups.Views;
using RalreLia.ViewModels;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace RalreLia.Authentication.ContactInformation.ViewModels
{
    public partial class ContactInfoLandingViewModel : ViewModelBase
    {
        /// <summary>
        /// Both commands are created once in the constructor with multiple executions disabled, so
        /// a repeated tap is ignored while a navigation is still running.
        /// </summary>
        readonly AsyncCommand addEmailCommand;
        readonly AsyncCommand addPhoneCommand;
        ContactInfoClient client;
        bool bDoneOneTimeOnly = false;
        public AsyncCommand AddEmailCommand => addEmailCommand;
        public AsyncCommand AddPhoneCommand => addPhoneCommand;
        IEmailAddressCollection _emails;
        IPhoneNumberCollection _phones;
        IPhoneNumber _responseEnableSMSNumber;

        EmailCount numEmails;
        PhoneCount numPhones;

        static DateTime? _lastVerifyToast = null;
        static string _lastVerifyFor = null;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ContactInfoLandingViewModel(INavigationService navigationService) : base(navigationService)
        {
            addEmailCommand = new AsyncCommand(async () => await NavigateToAddEmail(), allowsMultipleExecutions: false);
            addPhoneCommand = new AsyncCommand(async () => await NavigateAddPhone(), allowsMultipleExecutions: false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Init(StackLayout _ListofEmail, StackLayout _ListofPhones)
        {
            ListofEmail = _ListofEmail;
            ListofPhones = _ListofPhones;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public async override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            await LoadAsync();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private async Task NavigateToAddEmail()
        {
            // The add-email page gets a null "response" and the fixed count No_Email rather than
            // the numEmails field.
            await NavigationService.NavigateAsync("AddEmail", new NavigationParameters()
            {
                { "response", null },
                { "count", EmailCount.No_Email },
            }
);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private async Task NavigateAddPhone()
        {
            // Passes the current numPhones, which stays at its enum default until it is assigned.
            await NavigationService.NavigateAsync("AddPhone",
                new NavigationParameters()
                {
                    { "UpdatePhone", null },
                    { "PhoneCount", numPhones },
                });
        }
    }
}
