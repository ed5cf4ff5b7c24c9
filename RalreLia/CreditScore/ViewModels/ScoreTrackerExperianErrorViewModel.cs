/*
 * Backs the score tracker error screen with four tap commands. One shows an information alert that
 * can lead to composing an email, and the other three open the un-enroll, FAQ and terms pages as
 * modals. The constructor loads the credit score first and then builds every command once.
 */
using System;
using System.Threading.Tasks;
using RalreLia.Models;
using RalreLia.Models.DBIpromise;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Essentials;
using Prism.Services;
using static RalreLia.Constants;
using RalreLia.Validations;
using RalreLia.Controls;
using RalreLia.CreditScore.Models;
using RalreLia.CreditScore.Services;
using RalreLia.CreditScore.Constants;
using RalreLia.CreditScore.Views;
using RalreLia.Services;
using RalreLia.Enums;

namespace RalreLia.CreditScore.ViewModels
{
    public partial class ScoreTrackerExperianErrorViewModel : BaseCreditScoreViewModel
    {        
        public AsyncCommand LearnAboutTapCommand { get; set; }
        public AsyncCommand UnEnrollTapCommand { get; set; }
        public AsyncCommand FAQTapCommand { get; set; }
        public AsyncCommand TermsTapCommand { get; set; }

        public Xamarin.Forms.Page ParentPage { get; set; }

        public ScoreTrackerExperianErrorViewModel()
            : this(null) { }

        public ScoreTrackerExperianErrorViewModel(INavigation nav)
        {
            ParentPage = null;

            // LoadCreditScore runs before InitializeCommands, so the commands do not exist yet
            // while it runs.
            LoadCreditScore();

            InitializeCommands();
        }

        private void InitializeCommands()
        {
            LearnAboutTapCommand = new AsyncCommand(async () =>
            {
                // A false result from the alert is the path that composes an email to the score
                // tracker address with its preset subject.
                var result = await DialogService.ShowAlertAsync(CSConstants.LearnAboutIdUnderArmor, CSConstants.LearnAbout, CSConstants.Fine, CSConstants.OpenEmailApp);

                if (!result)
                {
                    try
                    {
                        var message = new EmailMessage
                        {
                            Subject = CSConstants.ScoreTrackerEmailSubject,
                            To = new System.Collections.Generic.List<string>()
                            {
                                CSConstants.ScoreTrackerEmail,
                            }
                        };

                        // Composing can throw, for example when the device has no email client;
                        // any exception shows the email error alert instead.
                        await Email.ComposeAsync(message);
                    }
                    catch(Exception ex)
                    {
                        await CCError.DisplayAlertAsync(CCError.EmailError);
                    }
                }
            });

            // Each tap creates a new page instance before pushing it.
            UnEnrollTapCommand = new AsyncCommand(async () =>
            {                
                var page = new UnEnrollPage();
                await Services.NavigationService.PushModalAsync(page);
            });

            FAQTapCommand = new AsyncCommand(async () =>
            {                
                var page = new FAQPage();
                await Services.NavigationService.PushModalAsync(page);
            });

            // Here the modal push is not awaited and a completed task is returned, so the command
            // ends before navigation finishes.
            TermsTapCommand = new AsyncCommand(() =>
            {
                var page = new TermsOfServicePage();
                Services.NavigationService.PushModalAsync(page);
                return Task.FromResult(true);
            });      

        }
        private void DialogService_DialogButtonClicked(object o, SytadorDialogEventArgs ex)
        {
             
        }
    }
}
