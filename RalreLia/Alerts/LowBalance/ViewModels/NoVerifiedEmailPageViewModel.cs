/*
 * Drives a page that reports whether any email address is verified. On navigation it first
 * redirects to the alerts page. Only if that succeeds does it append the passed email addresses to
 * the shared AlertsDataService.AlertsWithValidEmails list and drop that list's first entry. It
 * then sets IsNoEmailsVerified, and AutomationIdValue, from whether any remaining entry is
 * verified.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Core;
using Core.Contacts.vNext;
using Prism.Navigation;
using RalreLia.Authentication;
using RalreLia.Helpers;
using RalreLia.Services;
using RalreLia.ViewModels;
using Xamarin.CommunityToolkit.ObjectModel;

namespace RalreLia.Alerts.LowBalance.ViewModels
{
    public class NoVerifiedEmailPageViewModel : ViewModelBase
    {
        readonly AsyncCommand _toolBarCommand;
        readonly AsyncCommand _importantInfoCommand;
        readonly AsyncCommand _contactInfoCommand;
        bool _isNoEmailsVerified;
        string _automationIdValue;
        bool IsPushEnabled;
        NavigationMenu navMenu;
        ContactInfoClient clientEmail;

        public AsyncCommand ToolBarCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _toolBarCommand;
        }

        public AsyncCommand ImportantInfoCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _importantInfoCommand;
        }

        public AsyncCommand ContactInfoCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _contactInfoCommand;
        }

        public bool IsNoEmailsVerified
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => SetProperty(ref _isNoEmailsVerified, value);
        }

        public string AutomationIdValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => SetProperty(ref _automationIdValue, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NoVerifiedEmailPageViewModel(INavigationService navigationService) : base(navigationService)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Init(NavigationMenu _navMenu)
        {
            navMenu = _navMenu;
        }
        /// <summary>
        /// OnNavigatedTo this instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        async public override void OnNavigatedTo(INavigationParameters parameters)
        {
            // The redirect is awaited first; when it fails, the shared email list is left
            // untouched and only the base handler runs.
            INavigationResult navigation = await NavigationService.NavigateAsync("NavigationPage/AlertsPage");
            if (navigation.Success)
            {
                // TryGetValue leaves response null when the key is missing or holds another type,
                // which skips the whole update.
                parameters.TryGetValue(ApplicationConstants.CurrentEmailAddresses, out IEmailAddressCollection response);
                if (response != null)
                {
                    foreach (var item in response)
                        AlertsDataService.AlertsWithValidEmails.Add(item);

                    // Removes whatever sits at index 0 of the shared list, not necessarily an
                    // address just added; with an empty list beforehand and three addresses passed
                    // in, two remain to be checked.
                    AlertsDataService.AlertsWithValidEmails.RemoveAt(0);
                    IReadOnlyList<Core.Contacts.vNext.IEmailAddress> pp = AlertsDataService.AlertsWithValidEmails.FindAll(x => x.IsVerified == true).AsReadOnly();
                    // Example: if neither remaining address has IsVerified true, pp is empty,
                    // IsNoEmailsVerified becomes true and the automation id is set; the else
                    // branch leaves AutomationIdValue as it was.
                    if (pp.Count == 0 || pp == null)
                    {
                        IsNoEmailsVerified = true;
                        AutomationIdValue = AutomationConstants.NoVerifiedEmail;
                    }
                    else
                    {
                        IsNoEmailsVerified = false;
                    }
                }
            }
            
            // Runs whether or not the redirect succeeded.
            base.OnNavigatedTo(parameters);
        }
    }
}
