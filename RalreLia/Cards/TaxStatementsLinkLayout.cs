/*
 * Adds a tax-form link to an account card and handles taps on it. Process chooses the link text
 * from the account's product category; deposits and loans each get one label, and other categories
 * get none. It then attaches a tap recognizer to the whole layout. Every tap sends a TaxFormTapped
 * message. For deposit accounts, it also fetches a statement and, depending on the result type,
 * opens the statement view, opens the enrolment view, or shows an alert.
 */
using System;
using Bank.Online.Accounts;
using RalreLia.CustomRenderers;
using RalreLia.Helpers;
using RalreLia.Services;
using Xamarin.Forms;

namespace RalreLia.Cards
{
    public class TaxStatementsLinkLayout : StackLayout
    {
        public void Process(BankAccount account, Page page, LayoutOptions options)
        {
            switch (account.ProductType.Category){
                case Category.CONSUMER_DEPOSITS:
                    Children.Add(new BankLinkLabel("View 1099-INT", Color.White));
                    break;
                case Category.CONSUMER_LOANS:
                    Children.Add(new BankLinkLabel("View 1098", Color.White));
                    break;
            }
            this.HorizontalOptions = LayoutOptions.Start;

            TapGestureRecognizer tagGestureRecognizer = new TapGestureRecognizer();
            // The lambda captures account, so the category is checked again when the tap happens;
            // loan accounts only send the message.
            tagGestureRecognizer.Tapped += async (a,c) => 
            {
                MessagingCenter.Send(this, "TaxFormTapped");
                if (account.ProductType.Category == Category.CONSUMER_DEPOSITS) {
                var taxStatementService = DependencyService.Get<ITaxStatementService>();
                    if(taxStatementService != null){
                        var taxStatement =  await taxStatementService.Get(Constant.NotViewedString);
                        switch (taxStatement.Type) {
                            case TaxStatementResult.ResultType.Available:
                                await Navigation.PushAsync(new TaxStatementView());
                                break;
                            case TaxStatementResult.ResultType.NotEnrolled:
                                // Enrolment is offered only when the customer status allows it;
                                // otherwise the user just sees an alert.
                                if (Settings.CustomerStatus.IsTaxStatementEnrollAvailable){
                                    await Navigation.PushAsync(new TaxStatementEnrollView());
                                }else{
                                    await Application.Current.MainPage.DisplayAlert("Tax statement not avaialble ", "Tax statement is not available on the device", "OK");                                
                                }
                                break;
                            // Other result types take no action beyond the message already sent.
                            default: break;
                        }
                    }
                }
            };
            this.GestureRecognizers.Add(tagGestureRecognizer);
        }
    }
}
