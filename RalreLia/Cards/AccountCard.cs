/*
 * Builds a square account card as a Grid. The product image fills the card, a white square sits at
 * the end of the balance column, and the first account's name, description and balance are laid
 * over them. The constructor subscribes the card to investor messages, which recompute a payoff
 * flag when the first account is a LoanAccount. It also subscribes to tax-form taps, which open a
 * popup built from that loan's data. For consumer loan and deposit cards it may then push a popup
 * offering to turn on biometrics, unless biometrics are unavailable, already enabled, or the offer
 * is turned off.
 */
using Plugin.FirebasePushNotification;
using System;
using System.Linq;
using RalreLia.Helpers;
using RalreLia.CustomRenderers;
using RalreLia.BioMetrics;
using Bank.Online.Accounts;
using Core.Consumer.Messages;
using RalreLia.Services;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace RalreLia.Cards
{
    public class AccountCard: Grid
    {
        public AccountCard(ProductCategory cardType, BankAccountCollection accounts, double parentWidth,
            Page page)
        {
            Margin = new Thickness(16, 16, 16, 16);

            // Subtracts the 16-unit margin on both sides, so a parent width of 400 gives a
            // 368-wide card whose first row is also 368 tall, keeping the image square.
            double width = parentWidth - 32;
            // Column 0 is zero wide, so the account column placed in it gets no width of its own,
            // while column 1 takes half the card width.
            double accountColumnWidth = 0;

            double balanceColumnWidth = width*0.5;
            double balanceBackgroundWidth = 160;
            RowDefinitions = new RowDefinitionCollection();
            // Row 0 is as tall as the card is wide, rows 1, 3 and 4 have zero height and row 2 is
            // 18 high, so children spanning rows 0 to 3 cover the square plus 18 units and any row
            // spacing.
            RowDefinitions.Add(new RowDefinition(){Height = new GridLength(width)});
            RowDefinitions.Add(new RowDefinition(){Height = 0});
            RowDefinitions.Add(new RowDefinition(){Height = new GridLength(18)});
            RowDefinitions.Add(new RowDefinition() { Height = 0 });
            RowDefinitions.Add(new RowDefinition() { Height = 0 });

            ColumnDefinitions = new ColumnDefinitionCollection();
            ColumnDefinitions.Add(new ColumnDefinition(){Width = new GridLength(accountColumnWidth)});
            ColumnDefinitions.Add(new ColumnDefinition(){Width = new GridLength(balanceColumnWidth)});

            //Card Image 
            Image cardImage = new CustomImage()
            {
                Source = cardType.ToImageSource(),
                HeightRequest = width,
                WidthRequest = width,
                Aspect = Aspect.Fill
            };
            Grid.SetColumn(cardImage, 0);
            Grid.SetRow(cardImage, 0);
            // The image spans both columns and the first four rows; the children added after it
            // are drawn on top of it.
            Grid.SetColumnSpan(cardImage, 2);
            Grid.SetRowSpan(cardImage, 4);
            Children.Add(cardImage);



            //Balance backgorund
            Xamarin.Forms.Shapes.Rectangle rec = new Xamarin.Forms.Shapes.Rectangle ()
            {
                Fill = Color.White,
                HeightRequest = balanceBackgroundWidth,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                WidthRequest = balanceBackgroundWidth
            };
            // The rectangle is a fixed 160 by 160 square pushed to the end of column 1, behind the
            // balance column that is added later.
            Grid.SetColumn(rec, 1);
            Grid.SetRow(rec, 0);
            Grid.SetRowSpan(rec, 4);
            Children.Add(rec);

            //Left Column(0)
            var accountColumn = new AccountColumnLayout(accounts.First().Name, accounts.First().Description, accountColumnWidth);
            // Only the first account of the collection is shown; an empty collection makes First()
            // throw an InvalidOperationException here.
            Grid.SetColumn(accountColumn, 0);
            Grid.SetRow(accountColumn, 0);
            Grid.SetRowSpan(accountColumn,4);
            Children.Add(accountColumn);
            //Second Column(1)
            var balanceColumn = new BalanceColumnLayout(accounts.First().CurrentBalance.Amount,accounts.First().Description, accounts.First() ,balanceColumnWidth);
            Grid.SetColumn(balanceColumn, 1);
            Grid.SetRow(balanceColumn, 0);
            Grid.SetRowSpan(balanceColumn,4);
            Children.Add(balanceColumn);
            // Declared before subscribing so the handler captures this variable. It receives the
            // first account as a LoanAccount only after the subscription is made, and stays null
            // for other account types, in which case the handler returns without changes.
            LoanAccount loanAccount = null;
            // Removing this card's subscription for the key before adding one keeps the handler
            // registered once per card.
            MessagingCenter.Unsubscribe<Api<InvestorMessages>, InvestorMessages>(this, InvestorMessageProcessor.Key);
            MessagingCenter.Subscribe<Api<InvestorMessages>, InvestorMessages>(this, InvestorMessageProcessor.Key, (m, r) =>
            {
                // Where is lazy: the match on loan number against the first account number is only
                // run when IsAny or FirstOrDefault reads it below.
                var account=r.Investments.Where(x => x.LoanNumber == accounts.First().AccountNumber.ToString());
                if (loanAccount == null)
                {
                    return;
                }
                // The flag starts as true for each message and is then narrowed by the matching
                // investments and the disbursement date.
                loanAccount.FullPayOff = true;
                if (account ==null)
                {
                    return;
                }
                loanAccount.FullPayOff = account.IsAny();
                if (loanAccount.FullPayOff)
                {
                   // Only the first matching investment is checked; a value of "N" clears the flag
                   // and any other value leaves it set.
                   if(account.FirstOrDefault().IsEligibleToPayOffLoan== "N")
                    {
                        loanAccount.FullPayOff = false;
                    }
                    
                }
                loanAccount = (LoanAccount)accounts.First();

                // A loan disbursed fewer than PaymentPostingCutOffDays days ago loses the payoff
                // flag whatever its eligibility. For example, with a cutoff of 30, a loan
                // disbursed 10 days ago gets false.
                if ((DateTime.Today - loanAccount.Escrow.DisbursementDate).TotalDays < Settings.ClientSettings.PaymentPostingCutOffDays)
                {
                    loanAccount.FullPayOff = false;
                }
                
            });

            loanAccount = accounts.First() as LoanAccount;

            // Any TaxStatementsLinkLayout sending "TaxFormTapped" reaches this card; cards whose
            // first account is not a LoanAccount ignore it.
            MessagingCenter.Subscribe<TaxStatementsLinkLayout>(this, "TaxFormTapped", (a) => {
                if (loanAccount == null)
                {
                    return;
                }
                page.Navigation.PushPopupAsync(new TaxfromPopup(loanAccount.HasCctStatements(), loanAccount.CanFetch1098, loanAccount.Escrow.ShowPastDueEscrow(Settings.ClientSettings.EscrowLoanChargesDays), loanAccount.HasOwedAsOfToday(), loanAccount.DueNowTotal, loanAccount.PastDueTotal, loanAccount.SuspenseAmount));
            });

            //Biometrics
            if (cardType.Category == Category.CONSUMER_LOANS || cardType.Category == Category.CONSUMER_DEPOSITS)
            {
                var bioMetricsService = Xamarin.Forms.DependencyService.Get<IBiometricsService>();
                // Returning here ends the constructor early, but the layout and both subscriptions
                // are already in place, so only the biometric offer is skipped.
                if (!bioMetricsService.IsBiometricsAvailable())
                    return;
                var authorized = bioMetricsService.IsBiometricsEnabled();
                if (!authorized)
                {
                    var offer = Xamarin.Forms.DependencyService.Get<IBiometricsOffer>();
                    // When DontShow returns true, the user is not offered biometrics.
                    bool dontShow = offer.DontShow();
                    if(!dontShow)
                    {
                        var dialog = new EnableBiometricDialogPage();
                        // Enabling is set while EnableBiometrics runs. On success the top popup,
                        // this dialog, is closed; on failure the dialog stays open with a message
                        // and Enabling is cleared again.
                        dialog.Activated += async (sender, e) => {
                            dialog.ViewModel.Enabling = true;
                            if(bioMetricsService.EnableBiometrics())
                            {
                                await page.Navigation.PopPopupAsync();
                            }
                            else
                            {
                                dialog.ViewModel.Message = "Unfortuantely, biometrics couldn't be setup.";
                                dialog.ViewModel.Enabling = false;
                            }
                        };
                        page.Navigation.PushPopupAsync(dialog);
                    }
                }
            }
        }

    }
}
