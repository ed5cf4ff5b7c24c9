/*
 * Backs the contact page with three commands: a phone call, an email and navigation to the branch
 * locator. Each command records an analytics event through TealiumHelper after its action. The
 * phone and email commands get their number or address as the command parameter and return without
 * acting or tracking when it is null, empty or whitespace. The commands are created once in the
 * constructor and exposed through read-only properties, so bindings keep the same instances for
 * the life of the view model.
 */
namespace RalreLia.ViewModels
{
    using System;
    using System.Threading.Tasks;

    using Prism.Navigation;

    using Xamarin.CommunityToolkit.ObjectModel;
    using Xamarin.Forms;

    using RalreLia.Services;
    using RalreLia.Models.Contact;
    using RalreLia.Interfaces;
    using RalreLia.Helpers;


    public class ContactUsPageViewModel : ViewModelBase
    {
        #region "Public properties"

        /// <summary>
        /// The string parameter is the phone number handed to the dialer; it is not included in the
        /// tracked event.
        /// </summary>
        private readonly AsyncCommand<string> phoneCallCommand;
        public AsyncCommand<string> PhoneCallCommand => this.phoneCallCommand;

        /// <summary>
        /// The string parameter is the email address; unlike the phone command, it also goes into
        /// the tracked event name and value.
        /// </summary>
        private readonly AsyncCommand<string> emailCommand;
        public AsyncCommand<string> EmailCommand => this.emailCommand;

        private readonly AsyncCommand locateABranchCommand;
        public AsyncCommand LocateABranchCommand => this.locateABranchCommand;

        #endregion

        #region "Constructor(s)"

        public ContactUsPageViewModel(INavigationService navigationService) : base(navigationService)
        {
            // Each command wraps a private handler that returns a Task, so the work runs
            // asynchronously instead of blocking the binding that fires it.
            this.phoneCallCommand = new AsyncCommand<string>(this.PhoneCallPressed);

            this.emailCommand = new AsyncCommand<string>(this.EmailPressed);
            this.locateABranchCommand = new AsyncCommand(this.LocateABranchPressed);
        }

        #endregion

        #region "Public Methods"

        public override void Initialize(INavigationParameters parameters)
        {
            try
            {
                // Only a page view is recorded here; any exception from tracking goes to the base
                // HandleException instead of escaping navigation.
                TealiumHelper.TrackView("Contact Us", new System.Collections.Generic.Dictionary<string, string>
                {
                    { Constants.TealiumEvent, "LV - Banking - Contact Us" },
                    { Constants.TealiumScreenName, "LV - Banking - Contact Us" },
                    { Constants.TealiumScreenPath, "LV/Banking/Contact Us" },
                    { Constants.TealiumScreenType, "Banking" },
                    { Constants.TealiumErrorFlag, "false" },
                    { Constants.TealiumSuccessFlag, "true" }
                });
            }
            catch (System.Exception ex)
            {
                base.HandleException(ex);
            }

        }

        #endregion

        #region "Private methods"

        /// <summary>
        /// The body runs on the thread pool through Task.Run, so the blank-argument check and the
        /// dialer call happen off the UI thread.
        /// </summary>
        Task PhoneCallPressed(string arg)
        {
            return Task.Run(async () =>
            {
                if (string.IsNullOrWhiteSpace(arg))
                {
                    return;
                }

                // The tracking call runs only after OpenDialerApp returns; if it throws, the event
                // is not recorded.
                DependencyFactory.Resolve<IDialerService>().OpenDialerApp(arg);
                TealiumHelper.TrackEvent("Phone Call", new System.Collections.Generic.Dictionary<string, string>() {
                    { Constants.TealiumEvent, "Contact Us - Phone Call" },
                    { Constants.TealiumScreenName, "LV - Banking - Contact Us"},
                    { Constants.TealiumScreenPath, "LV/Banking/Contact Us" },
                    { Constants.TealiumScreenType, "Banking" },
                    { Constants.TealiumAction, "Phone Call" },
                    { Constants.TealiumErrorFlag, "false" },
                    { Constants.TealiumSuccessFlag, "true" }
                });
            });
        }

        Task EmailPressed(string arg)
        {
            return Task.Run(async () =>
            {
                if (string.IsNullOrWhiteSpace(arg))
                {
                    return;
                }

                await DependencyFactory.Resolve<IEmailService>().SendEmailAsync(arg, Resources.DefaultEmailSubject);
                TealiumHelper.TrackEvent($"Email - {arg}", new System.Collections.Generic.Dictionary<string, string>() {
                    { Constants.TealiumEvent, $"Contact Us - Email - : {arg}" },
                    { Constants.TealiumScreenName, "LV - Banking - Contact Us"},
                    { Constants.TealiumScreenPath, "LV/Banking/Contact Us" },
                    { Constants.TealiumScreenType, "Banking" },
                    { Constants.TealiumAction, "Email" },
                    { Constants.TealiumErrorFlag, "false" },
                    { Constants.TealiumSuccessFlag, "true" }
                });
            });
        }

        Task LocateABranchPressed()
        {
            return Task.Run(async () =>
            {
                // Because Task.Run leaves the UI thread, navigation is marshalled back to the main
                // thread, and the event is tracked only after navigation completes.
                await Device.InvokeOnMainThreadAsync(() => NavigationService.NavigateAsync(Constants.NavigationLocateABranchPageName));
                TealiumHelper.TrackEvent("Locate A Branch", new System.Collections.Generic.Dictionary<string, string>() {
                    { Constants.TealiumEvent, "Contact Us - Locate A Branch" },
                    { Constants.TealiumScreenName, "LV - Banking - Contact Us"},
                    { Constants.TealiumScreenPath, "LV/Banking/Contact Us" },
                    { Constants.TealiumScreenType, "Banking" },
                    { Constants.TealiumAction, "Locate A Branch" },
                    { Constants.TealiumErrorFlag, "false" },
                    { Constants.TealiumSuccessFlag, "true" }
                });
            });
        }
        #endregion
    }
}
