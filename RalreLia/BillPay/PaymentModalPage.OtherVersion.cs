/*
 * Collects the details of a bill payment in a modal page and passes them on to the next selection
 * step. Init adds a scaled NEXT button to the content and points both it and the page's footer
 * button at Next_Clicked, so either one moves the flow forward. The selector interface methods
 * receive choices from other pages and store the paying account's ID, the destination account and
 * the payee ID. Next_Clicked reads the amount and date from their buttons, puts the date in a
 * fixed format and calls nextSelectionPage.
 */
using System;
using System.Runtime.CompilerServices;
using Bank.Online.Accounts;
using Bank.Online.Payments;
using Bank.Online.Settings;

using RalreLia.Controls;
using RalreLia.Helpers;
using RalreLia.ManageBills;
using RalreLia.Resources.Controls;
using RalreLia.Card;
using RalreLia.SelectionRows;
using RalreLia.Services;
using RalreLia.Utilities;

using Xamarin.Forms;
using RalreLia.AccountDetailsNew;
using RalreLia.User;

namespace RalreLia.BillPay
{
    public partial class PaymentModalPage : ContentPage, IPaymentSelection, IAccountSelector, IAmountSelector, IDateSelector, ITextSelector, IPayeeSelector
    {
        public PaymentModalPage(int bankReference = 0) : base()
        {
            Init();
        }

        private void Cancel_Clicked(object sender, EventArgs e)
        {
        }

        private void Init()
        {
            var nextButton = new SytadorButton
            {
                Text = "NEXT",
                TextColor = Color.White,
                BackgroundColor = Color.FromHex("#C8102E"),
                WidthRequest = ScaleHelper.GetScaleSize(100),
                HeightRequest = ScaleHelper.GetScaleSize(40),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                FontSize = 14
            };
            // The footer wiring on the next line casts Content to SytadorPage. Content must
            // already be a SytadorPage when Init runs, otherwise the cast gives null and a
            // NullReferenceException is thrown.
            nextButton.Clicked += Next_Clicked;
            (Content as SytadorPage).FooterButton.Clicked += Next_Clicked;
            paymentModalPageContent.Children.Add(new StackLayout()
            {
                Padding = new Thickness(ScaleHelper.GetScaleSize(81), 0, ScaleHelper.GetScaleSize(81), 0),
                Margin = new Thickness(0, 0, 0, 0),
                Children = {
                    nextButton
                }
            });

        }


        protected override void OnAppearing()
        {
        }

        private void Next_Clicked(object sender, EventArgs e)
        {
            DateTime parsedDate;
            try
            {
                // DateTime.Parse uses the current culture. If parsing fails for any reason,
                // MinValue is used, which is formatted below as "1/1/0001".
                parsedDate = DateTime.Parse(paymentDateButton.Text);
            }
            catch (Exception ex)
            {
                parsedDate = DateTime.MinValue;
            }

            // The amount text is read from paymentAmountButton through the helper using toRemove,
            // then trimmed. The date goes out as M/d/yyyy without leading zeros.
            nextSelectionPage(HelperMethods.PullValidatedStringFromButtonWithReplacements(paymentAmountButton, toRemove).Trim(), parsedDate.ToString("M/d/yyyy"));
        }




        public void SetFromAccount(BankAccount account)
        {

            // Only the account's ID is kept. Unlike SetToAccount, there is no null check, so a
            // null account throws here.
            AccountID = account.ID;

        }

        public void SetToAccount(BankAccount account)
        {
            // A null account is ignored, so the earlier destination stays selected.
            if (account != null)
            {
                _toAccount = account;
            }
        }

        public void SetAmount(decimal amount)
        {
        }

        public void SelectDate(DateTime selectedDate)
        {
        }

        private void TogglePastCutoff(DateTime selectedDate)
        {
        }

        public void setMemo(string text)
        {
        }

        public void SetDeliverByDate(DateTime deliverByDate)
        {
        }

        public void SetPayee(string id)
        {

            // The payee ID is stored exactly as given, with no check or trimming.
            PayeeId = id;

        }

        private void ConfirmDialog_Accepted(object o, SytadorDialogEventArgs ex)
        {
        }
    }
}
