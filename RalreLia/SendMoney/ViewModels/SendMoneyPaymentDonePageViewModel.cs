/*
 * Shows the confirmation screen for a person-to-person payment that has just been submitted.
 * OnNavigatedTo takes the payment from the "p2poverviewconfirm" navigation parameter and passes it
 * to LoadPaymentData, which fills the bindable recipient, amount and note properties. The stored
 * payment is later published by SendPaymentDoneCommand. CloseCommand and SendPaymentDoneCommand
 * both leave the modal page. ScheduleAnotherPaymentCommand asks the user to rate the app and then
 * navigates to the send-money home page.
 */
using Prism.Events;
using Prism.Navigation;
using System;
using System.Threading.Tasks;
using RalreLia.SendMoney.Models;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.CommunityToolkit.ObjectModel;
using IRecipient = Core.Consumer.P2P.Recipients.IRecipient;
using IP2PPayment = Core.Consumer.P2P.Payments.IP2PPayment;
using RalreLia.ViewModels;
using RalreLia.SendMoney.Views;
using IP2PContact = Core.Consumer.P2P.Recipients.IP2PContact;
using IRecipientPage = Core.Consumer.P2P.Recipients.IRecipientPage;
using Xamarin.Forms;
using FFImageLoading.Work;
using System.Collections.Generic;
using RalreLia.Interfaces;
using RalreLia.SendMoney.Services;
using RalreLia.SendMoney.Messages;
using FFImageLoading.Transformations;
using Core.Consumer.P2P.ActionWizards;
using Core.Consumer.P2P;
using P2PPaymentSearchCriteria = Core.Consumer.P2P.Payments.P2PPaymentSearchCriteria;
using IP2PActionAnomaly = Core.Consumer.P2P.IP2PActionAnomaly;
using System.Net.Http;
using RalreLia.Services.Exceptions;
using Syncfusion.DataSource.Extensions;

namespace RalreLia.SendMoney.ViewModels
{
    public partial class SendMoneyPaymentDonePageViewModel : ViewModelBase
    {
        /// <summary>
        /// Backing fields for the bound properties; LoadPaymentData fills the recipient, amount,
        /// visibility and note fields from the confirmed payment.
        /// </summary>
        string contactName;
        string contactPhone;
        string contactEmail;
        bool methodPhone;
        string accountNumber;
        string amountToSend;
        string sendOnDate;
        string deliverOnDate;
        string noteToRecipient;
        bool isPhoneVisible;
        bool isEmailVisible;
        /// <summary>
        /// Decides whether SendPaymentDoneCommand publishes the confirm message before closing;
        /// only the IsNewPayment setter changes it.
        /// </summary>
        bool newPayment;
        string sendButtonText;
        string sendStatusText;
        string statusDesc;

        public string ContactName { get => contactName; set => SetProperty(ref contactName, value); }
        public string ContactPhone { get => contactPhone; set => SetProperty(ref contactPhone, value); }
        public string ContactEmail { get => contactEmail; set => SetProperty(ref contactEmail, value); }
        public bool IsMethodPhone { set => SetProperty(ref methodPhone, value); }
        public string AccountNumber { get => accountNumber; set => SetProperty(ref accountNumber, value); }
        public string AmountToSend { get => amountToSend; set => SetProperty(ref amountToSend, value); }
        public string SendOnDate { set => SetProperty(ref sendOnDate, value); }
        public string DeliverOnDate { set => SetProperty(ref deliverOnDate, value); }
        public string NoteToRecipient { get => noteToRecipient; set => SetProperty(ref noteToRecipient, value); }
        public bool IsPhoneVisible { get => isPhoneVisible; set => SetProperty(ref isPhoneVisible, value); }
        public bool IsEmailVisible { get => isEmailVisible; set => SetProperty(ref isEmailVisible, value); }
        public bool IsNewPayment { set => SetProperty(ref newPayment, value); }
        public string SendButtonText { set => SetProperty(ref sendButtonText, value); }
        public string SendStatusText { set => SetProperty(ref sendStatusText, value); }
        public string StatusDesc { set => SetProperty(ref statusDesc, value); }

        public AsyncCommand CloseCommand { get; }
        public AsyncCommand SendPaymentDoneCommand { get; }
        public AsyncCommand ScheduleAnotherPaymentCommand { get; }

        public string P2POverviewFooterText { set => SetProperty(ref p2POverviewFooterText, value); }

        string p2POverviewFooterText;
        readonly AsyncCommand closeCommand;
        readonly AsyncCommand sendPaymentDonecommand;
        readonly AsyncCommand scheduleAnotherPaymentCommand;

        /// <summary>
        /// Set in OnNavigatedTo and sent as the PageAnomaly of the confirm message.
        /// </summary>
        private IP2PPayment payment;
        readonly SendMoneyClient client;
        bool askForReview;
        private IReadOnlyList<IRecipient> _contacts;

        public SendMoneyPaymentDonePageViewModel(INavigationService navigationService, IEventAggregator eventAggregator) : base(navigationService)
        {
            this.closeCommand = new AsyncCommand(async () => await navigationService.GoBackModalAsync().ConfigureAwait(false));
            this.CloseCommand = this.closeCommand;            

            this.sendPaymentDonecommand = new AsyncCommand(async () => 
            {
                // The message is published before going back, so subscribers receive the payment
                // while this page is still on the modal stack.
                if (this.newPayment)
                {
                    P2POverviewConfirmMessage message = new P2POverviewConfirmMessage(this)
                    {
                        PageAnomaly = this.payment,                        
                    };
                    eventAggregator.GetEvent<P2POverviewConfirmMessage>().Publish(message);
                }

                await navigationService.GoBackModalAsync().ConfigureAwait(false);
                
            });
            this.SendPaymentDoneCommand = this.sendPaymentDonecommand;

            this.scheduleAnotherPaymentCommand = new AsyncCommand(async() =>
            {


                // DisplayAlert resolves to true only when the user taps the accept button, "Sure".
                var result = await Application.Current.MainPage.DisplayAlert("Please rate out application.", "Would you like to rate our app?", "Sure", "Maybe later");

                if (result)
                {
                    Xamarin.Forms.Device.OpenUri(new Uri("https://play.google.com/store/apps/details?id=YOUR_APP_ID"));
                }
                
                // Navigation to the home page runs whether or not the user agreed to rate.
                await navigationService.NavigateAsync(App.IOS_PATH + "SendMoneyPaymentHomePageView");
                
            });
            this.ScheduleAnotherPaymentCommand = this.scheduleAnotherPaymentCommand;
            // The client is given the page dialog service from the base view model.
            client = new SendMoneyClient(this.PageDialogService);
        }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            // When the parameter is absent, nothing is loaded and the bound properties keep their
            // current values.
            if (parameters.TryGetValue("p2poverviewconfirm", out P2PPaymentResponse response))
            {
                    this.payment = response.Payment;
                    this.LoadPaymentData(this.payment);
            }

            // return
            return;
        }

        public void LoadPaymentData(IP2PPayment payment)
        {
            // The explicit cast turns the payment method into a flag: true selects the phone
            // display, false the email display.
            bool method = (bool)payment.Method;
            var phone = payment.Recipient.Phone;
            var email = payment.Recipient.Email;

            this.ContactName = payment.Recipient.Name;
            // A missing phone or email becomes an empty string, so the bound labels show blank
            // instead of null.
            this.ContactPhone = phone != null ? phone.Formatted.National : "";
            this.ContactEmail = email != null ? email.Address : "";

            this.IsMethodPhone = method;

            // Both flags are cleared first so that only one becomes visible. With method true, the
            // phone is shown and the email is hidden.
            this.IsEmailVisible = false;
            this.IsPhoneVisible = false;            

            if (method == true)
            {
                this.IsPhoneVisible = true;
            }
            else
            {
                this.IsEmailVisible = true;
            }

            // Prefixes the card value with "x", so a card value of "1234" is shown as "x1234".
            this.AccountNumber = "x" + payment.To.Debit.Card;
            // Uses the local formatted form of the amount as display text.
            this.AmountToSend = payment.Amount.Formatted.Local;

                      
            this.NoteToRecipient = payment.Note;            
        }

        /// <summary>
        /// Leaves nothing to release or publish when the page is destroyed.
        /// </summary>
        public override void Destroy()
        {
        }
    }
}
