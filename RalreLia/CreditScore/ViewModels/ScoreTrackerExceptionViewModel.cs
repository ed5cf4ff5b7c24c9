/*
 * Backs the score tracker exception screen. It holds a bindable message and FAQ, terms,
 * learn-about and unenroll commands that navigate to the same page names as the main tracker
 * screen. Both constructors build the commands, and one also passes an INavigation to the base.
 * Unenroll shows a yes/no dialog whose OnComplete handler navigates to the unenrolled view on Yes.
 */
using System;
using System.Linq;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using RalreLia.Controls;
using RalreLia.CreditScore.Services;
using Prism.Services;
using Plugin.FirebasePushNotification;

namespace RalreLia.CreditScore.ViewModels
{
    public partial class ScoreTrackerExceptionViewModel : BaseCreditScoreViewModel
    {
        /// <summary>
        /// Bound message text; this class never assigns it, so whatever creates the view model sets
        /// it.
        /// </summary>
        string exceptionMessage;
        public string ExceptionMessage
        {
            get { return exceptionMessage; } set { SetProperty(ref exceptionMessage, value); }
        }

        AsyncCommand learnAboutTapCommand;
        public AsyncCommand LearnAboutTapCommand
        {
            get { return learnAboutTapCommand; } set { SetProperty(ref learnAboutTapCommand, value); }
        }

        AsyncCommand unEnrollTapCommand;
        public AsyncCommand UnEnrollTapCommand
        {
            get { return unEnrollTapCommand; } set { SetProperty(ref unEnrollTapCommand, value); }
        }

        AsyncCommand faQTapCommand;
        public AsyncCommand FAQTapCommand
        {
            get { return faQTapCommand; } set { SetProperty(ref faQTapCommand, value); }
        }

        AsyncCommand termsTapCommand;
        public AsyncCommand TermsTapCommand
        {
            get { return termsTapCommand; } set { SetProperty(ref termsTapCommand, value); }
        }

        public ScoreTrackerExceptionViewModel(): base()
        {
            InitializeCommands();
        }

        /// <summary>
        /// Passes the Xamarin.Forms navigation to the base, but the commands below still navigate
        /// through NavigationService.
        /// </summary>
        public ScoreTrackerExceptionViewModel(Xamarin.Forms.INavigation nav): base(nav)
        {
            InitializeCommands();
        }

        void InitializeCommands()
        {
            FAQTapCommand = new AsyncCommand(async () =>
            {
                await NavigationService.NavigateAsync("ScoreTrackerFAQView");
            });

            TermsTapCommand = new AsyncCommand(async () =>
            {
                await NavigationService.NavigateAsync("ScoreTrackerLegal");
            });

            LearnAboutTapCommand = new AsyncCommand(async () =>
            {
                await NavigationService.NavigateAsync("LearnAboutScoreTracker");
            });

            // Each tap builds a new dialog and subscribes DecissionMade to it. The dialog has no
            // close button, so it finishes with Yes or No.
            UnEnrollTapCommand = new AsyncCommand(async () =>
            {
                SytadorDialogEventArgs eventArgs = new SytadorDialogEventArgs
                {
                    Title = "Unenroll",
                    Message = "Are you sure you want to unenroll from Score Tracker?",
                    Type = SytadorDialogType.Error,
                    Buttons = DialogButtons.YesNo,
                    ShowCloseButton = false
                };

                var results = new SytadorDialog(eventArgs);

                results.OnComplete += DecissionMade;

                await PopupNavigation.PushAsync(results, false);
            });
        }

        /// <summary>
        /// On Yes it only navigates to the unenrolled view, with no service call and no change to
        /// provider state, unlike the main screen's handler. If that navigation throws, it goes to
        /// ScoreTrackerErrorFourView whatever the connectivity. Other buttons do nothing.
        /// </summary>
        private async void DecissionMade(object o, SytadorDialogEventArgs ex)
        {
            if (ex.Button == ButtonClicked.Yes)
            {
                try
                {
                    await NavigationService.NavigateAsync("ScoreTrackerUnEnrolledView");

                }
                catch
                {
                    await NavigationService.NavigateAsync("ScoreTrackerErrorFourView");
                }
            }
        }
    }
}
