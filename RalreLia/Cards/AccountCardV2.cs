/*
 * Builds a stacked account card for the first account in the collection: a grid with the name and
 * description on the left and the formatted balance on the right. Depending on client settings and
 * account type, it adds rows for an itemized-transactions link, a tax statements link and a
 * tappable image. The ref flag _ShowButtons is recomputed from settings when the Accounts view is
 * current, then decides which rows get height and which links are added, and the caller's variable
 * keeps that value. As in AccountCard, investor messages update a LoanAccount's payoff flag.
 * Tapping the itemized link either opens a PSD2 popup or asks for a 30, 60 or 90-day window and
 * sends a transaction search whose later response is exported to a CSV file.
 */
using Plugin.FirebasePushNotification;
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
using System;
using RalreLia.Auth;
using System.Collections.Generic;
using RalreLia.Cells;
using RalreLia.Extensions;

namespace RalreLia.Cards
{
    public class AccountCardV2 : StackLayout
    {

        public AccountCardV2(ProductCategory cardType, BankAccountCollection accounts, double parentWidth,
            Page page, ref bool _ShowButtons)
        {

            Margin = new Thickness(Constant.CardMarginWidth, 0);
            Padding = new Thickness(0, Constant.GridPadding, 0, 0);

            // The width is split 40/60 between the columns, so a width of 360 after margins gives
            // columns of 144 and 216.
            double width = parentWidth - (Constant.CardMarginWidth*2);
            double accountColumnWidth = width * 0.4;
            double balanceColumnWidth = width * 0.6;

            // && binds tighter than ||, so this is true for a deposit card when the deposit tax
            // CTA setting is on, or for a loan card when the loan tax CTA setting is on.
            bool showTaxStatement = cardType == ProductCategory.CONSUMER_DEPOSIT &&
                                    Settings.ClientSettings.ShowConsDepTaxFormsCta || cardType == ProductCategory.CONSUMER_LOANS &&
                                    Settings.ClientSettings.ShowConsLoanTaxFormsCta;

            // _ShowButtons is only overwritten while the Accounts view is current; elsewhere the
            // caller's value is used unchanged. With TaxFormsInPofile on, buttons show only when
            // statements are enabled and there is no tax statement link; otherwise ShowStatements
            // alone decides.
            if(Controller.View=="Accounts")
                _ShowButtons = Settings.ClientSettings.TaxFormsInPofile ? Settings.ClientSettings.ShowStatements && !showTaxStatement : Settings.ClientSettings.ShowStatements;

            // Everything up to adding the grid is inside this try, so an exception anywhere leaves
            // the card without its grid and only writes the message to the debug output.
            try
            {
                Grid cardLayout = new Grid()
                {
                    Padding = new Thickness(Constant.CardLeftRightPadding, Constant.CardTopBottomPadding),
                    Margin = new Thickness(0, Constant.BetweenCardPadding),
                    ColumnSpacing = Constant.ColumnSpacing,
                    RowSpacing = Constant.RowSpacing
                };


            cardLayout.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(70) });
            cardLayout.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(40) });
            // The third and fourth rows are 65 and 45 when both the tax link and the buttons show,
            // 0 and 40 with buttons only, and 0 and 1 without buttons; the grid always ends up
            // with four row definitions.
            if (showTaxStatement && _ShowButtons)
            {
                cardLayout.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(65) });
                cardLayout.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(45) });
            }
            else if (_ShowButtons)
            {
                cardLayout.RowDefinitions.Add(new RowDefinition() { Height = 0 });
                cardLayout.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(40) });
            }
            else
            {
                cardLayout.RowDefinitions.Add(new RowDefinition() { Height = 0 });
                cardLayout.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1) });
            }

            cardLayout.ColumnDefinitions = new ColumnDefinitionCollection();
            cardLayout.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(accountColumnWidth ) });
            cardLayout.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(balanceColumnWidth) });

            //Add account column
            AccountColumnLayoutV2 accountColumn = new AccountColumnLayoutV2(accounts.First().Name, accounts.First().Description, accountColumnWidth);
            cardLayout.Children.Add(accountColumn);
            Grid.SetColumn(accountColumn, 0);
            Grid.SetRow(accountColumn, 0);
            // The account column spans rows 0 to 2 in column 0; the balance column mirrors this in
            // column 1.
            Grid.SetRowSpan(accountColumn, 3);

            //Add balance column
            BalanceColumnLayoutV2 balanceColumn = new BalanceColumnLayoutV2(accounts.First().CurrentBalance.Amount.FormatToCurrency()
            , accounts.First().Description
            , balanceColumnWidth
            , accounts.First());
            // Unlike the account column, the balance column receives the balance already formatted
            // as currency text, together with the account itself.
            cardLayout.Children.Add(balanceColumn);
            Grid.SetColumn(balanceColumn, 1);
            Grid.SetRow(balanceColumn, 0);
            Grid.SetRowSpan(balanceColumn, 3);

            // Both links are created for every card, but each is only placed in the grid by the
            // category branches below.
            TaxStatementsLinkLayout taxStatementsLink = new TaxStatementsLinkLayout();
            //SeeItemList link tax layout
            ButtonListLayout seeItemizedListLink = new ButtonListLayout(accounts.First().Name);

            LoanAccount loanAccount = null;
            // The same investor-message handling as in AccountCard; loanAccount is captured by the
            // handler and assigned only after subscribing.
            MessagingCenter.Unsubscribe<Api<InvestorMessages>, InvestorMessages>(this, InvestorMessageProcessor.Key);
            MessagingCenter.Subscribe<Api<InvestorMessages>, InvestorMessages>(this, InvestorMessageProcessor.Key, async (m, r) =>
            {
                var account = r.Investments.Where(x => x.LoanNumber == accounts.First().AccountNumber.ToString());
                if (loanAccount == null)
                {
                    return;
                }
                loanAccount.FullPayOff = true;
                if (account == null)
                {
                    return;
                }
                // Any exception while checking eligibility, casting the first account or reading
                // the escrow date is swallowed, leaving FullPayOff at the value set so far in this
                // handler.
                try
                {
                    loanAccount.FullPayOff = account.IsAny();
                    if (loanAccount.FullPayOff)
                    {
                        if (account.FirstOrDefault().IsEligibleToPayOffLoan == "N")
                        {
                            loanAccount.FullPayOff = false;
                        }

                    }
                    loanAccount = (LoanAccount)accounts.First();

                    if ((DateTime.Today - loanAccount.Escrow.DisbursementDate).TotalDays < Settings.ClientSettings.PaymentPostingCutOffDays)
                    {
                        loanAccount.FullPayOff = false;
                    }
                }
                catch(Exception)
                {
                    //swallow it, no big deal
                }           
            });

            loanAccount = accounts.First() as LoanAccount;
            // Captured by the tap handler: a response subscription is only added while this is
            // false, and the response handler sets it back to false so the next tap registers
            // again.
            bool transactionSearchMessageRegistered = false;
            // Despite the name, this is simply the first account, of whatever type.
            var checkingAccount = accounts.First();
            // Accounts whose Vxp settings mark them as PSD2 get a popup instead of the transaction
            // export.
            if(checkingAccount.Vxp != null && checkingAccount.Vxp.Settings.IsPSD2)
            {

              seeItemizedListLink.OnLinkTapped = async () => {
                  
                    await page.Navigation.PushPopupAsync(new PSD2Popup()); 

                }; 
            }
            else
            {
              // LookbackPeriods is parsed as an integer: 1 offers only 30 days, 2 adds 60 and 3 or
              // more adds 90. A non-numeric value makes int.Parse throw before the try block below
              // is reached.
              seeItemizedListLink.OnLinkTapped = async () => {

                List<string> tempList = new List<string>();
                tempList.Add("Last 30 days");
                var availableLookbackPeriods = Settings.ClientSettings.LookbackPeriods;
                if ((int.Parse(availableLookbackPeriods) >= 2))
                {
                    tempList.Add("Last 60 days");
                }
                if (int.Parse(availableLookbackPeriods) >= 3)
                {
                    tempList.Add("Last 90 days");
                }
                // DisplayActionSheet returns the chosen option, "Cancel", or null when dismissed;
                // anything other than the three periods ends the handler in the else branch.
                var result = await page.DisplayActionSheet("Time frame", "Cancel", null, tempList.ToArray());
                var dateFormat = "MM/dd/yyyy";
                if (result == "Last 30 days")
                {
                    // The window is stored on the account's statements as text and then sent as
                    // the search's From and To dates; the "/" in the format is replaced by the
                    // current culture's date separator.
                    checkingAccount.Statements.ByDate.MinDate = DateTime.Now.AddDays(-30).ToString("MM/dd/yyyy");
                    checkingAccount.Statements.ByDate.MaxDate = DateTime.Now.ToString(dateFormat);
                }
                else if (result == "Last 60 days")
                {
                    checkingAccount.Statements.ByDate.MinDate = DateTime.Now.AddDays(-60).ToString("MM/dd/yyyy");
                    checkingAccount.Statements.ByDate.MaxDate = DateTime.Now.ToString(dateFormat);
                }
                else if (result == "Last 90 days")
                {
                    checkingAccount.Statements.ByDate.MinDate = DateTime.Now.AddDays(-90).ToString("MM/dd/yyyy");
                    checkingAccount.Statements.ByDate.MaxDate = DateTime.Now.ToString(dateFormat);
                }
                else
                {
                    //means cancel is clicked
                    return;
                }
                try
                { 
                  

                    // The request only starts the search; the transactions arrive later in a
                    // TransactionSearchResponseProcessor.Key message, so the alert is shown right
                    // after sending.
                    await Api<TransactionSearchResponse>.Instance.SendAsync(
                   new TransactionSearchRequest
                   {
                       AccountNumber = checkingAccount.AccountNumber.ToString(),
                       RecordCount = 1000, //Max record count so we get all transaction for the time period
                       SearchDateType = "9", //filter by posting date
                       SearchPurpose = checkingAccount.ProductType.SearchCodes.SearchPurpose,
                       SearchType = checkingAccount.ProductType.SearchCodes.SearchType,
                       FromDate = checkingAccount.Statements.ByDate.MinDate,
                       ToDate = checkingAccount.Statements.ByDate.MaxDate
                   });
                    //display message that request sent look for push
                    await Application.Current.MainPage.DisplayAlert("Request Sent!", "Your download is being processed and will be delivered soon. Please allow 1-4 hours for your educational resource.", "CLOSE");
                if(!transactionSearchMessageRegistered)
                {
                    MessagingCenter.Unsubscribe<Api<TransactionSearchResponse>, TransactionSearchResponse>(this, TransactionSearchResponseProcessor.Key);
                    // Handling a response replaces the account's statements with those built from
                    // the response, appends its transaction rows, then picks the last row index to
                    // export.
                    MessagingCenter.Subscribe<Api<TransactionSearchResponse>, TransactionSearchResponse>(this, TransactionSearchResponseProcessor.Key, async (message, response) =>
                    {               
                    response.AccountNumber = checkingAccount.AccountNumber.ToString();
                    checkingAccount.Statements = response.ToBankAccountStatements();
                    checkingAccount.Statements.Rows.AddRange(response.Transactions.ToTransactionStaticData());
                    // HasTransactionsSorted is looked up by account number plus "-" plus the
                    // search purpose.
                    bool checkAges = Settings.HasTransactionsSorted[checkingAccount.AccountNumber.ToString() + "-" + checkingAccount.ProductType.SearchCodes.SearchPurpose];
                    int toIndex = 0;
                    // With sorted transactions and fewer than 500 rows, the export ends at the
                    // last row aged "1 day". With exactly 500 rows it ends at index 499, and
                    // otherwise at the last row. For example, 120 sorted rows with the last "1
                    // day" row at index 7 export rows 0 to 7.
                    if (checkAges && checkingAccount.Statements.ByDate.RowCount < 500)
                    {
                        toIndex = checkingAccount.Statements.Rows.FindLastIndex(p => p.PostingDateWithAge == "1 day"); //Last date with 0 days old is same as 1 day old to us
                    }
                    else if(checkAges && checkingAccount.Statements.ByDate.RowCount == 500)
                    {
                        toIndex = 499;
                    }
                    else
                    {
                        toIndex = checkingAccount.Statements.Rows.Count - 1;
                    }
                    // A not-found result of -1 becomes 0, while a found index of exactly 0 is
                    // widened to the last row.
                    if(toIndex < 0)
                    {
                        toIndex = 0;
                    }
                    else if(toIndex == 0)
                    {
                        toIndex = checkingAccount.Statements.Rows.Count - 1;
                    }

                    // Rows 0 through toIndex are turned into CSV and saved under the fixed name
                    // tempData.csv for this account number.
                    var csvFile = await Api.DownloadStatements.ExportToCSV(checkingAccount.Statements.Rows, 0, toIndex);
                    var csvPath = "tempData.csv";
                    await Api.DownloadStatements.SaveFile(checkingAccount.AccountNumber, csvFile, csvPath);
                   
                    transactionSearchMessageRegistered = false;
                });
                        transactionSearchMessageRegistered = true;
                }
                
                }
                catch (Exception)
                {

                    // Only failures from sending the request, showing the first alert or
                    // subscribing land here; the response handler runs later, outside this try.
                    await Application.Current.MainPage.DisplayAlert("Oops!", "Something went wrong while processing your request. Please try again.", "CLOSE");
                
                }
                  
                };

            }

            // For deposit cards with buttons, a checking account without a tax link gets the
            // itemized link across both columns from column 0; other accounts get it in column 1
            // only. Term deposits with the deposit tax CTA also get the tax link, placed by
            // Constant positions with buttons or across row 3 without them.
            if (cardType.Category == Category.CONSUMER_DEPOSITS)
            {

                    if(_ShowButtons)
                    {
                        seeItemizedListLink.Process(accounts.First(), page, LayoutOptions.EndAndExpand);
                        Grid.SetColumnSpan(seeItemizedListLink, accounts.First() is CheckingAccount && !showTaxStatement ? 2 : 1);
                        Grid.SetRow(seeItemizedListLink, Constant.SeeItemLinkRow);
                        cardLayout.Children.Add(seeItemizedListLink);
                        Grid.SetColumn(seeItemizedListLink, accounts.First() is CheckingAccount && !showTaxStatement ? 0 : 1);

                        if(accounts.First() is TermDeposit && Settings.ClientSettings.ShowConsDepTaxFormsCta) {
                              taxStatementsLink.Process(accounts.First(), page, LayoutOptions.EndAndExpand);
                              Grid.SetColumnSpan(taxStatementsLink, Constant.SeeItemLinkColSpan);
                              Grid.SetRow(taxStatementsLink, Constant.TaxStatementLinkColRow);
                              cardLayout.Children.Add(taxStatementsLink);
                              Grid.SetColumn(taxStatementsLink, Constant.TaxStatementLinkColCol);
                        }

                    }
                    else {

                        if(accounts.First() is TermDeposit && Settings.ClientSettings.ShowConsDepTaxFormsCta) {

                              taxStatementsLink.Process(accounts.First(), page, LayoutOptions.EndAndExpand);
                              Grid.SetColumnSpan(taxStatementsLink, 2);
                              Grid.SetRow(taxStatementsLink, 3);
                              cardLayout.Children.Add(taxStatementsLink);
                              Grid.SetColumn(taxStatementsLink, 0);
                        }
                    }
                }
                else
                {
                    // Every category other than consumer deposits comes here. The tax link needs
                    // ConsLoanTaxFormsShowDisburseDate, a LoanAccount and CanFetch1098 equal to
                    // "Y", and without buttons ShowTaxForms1098 as well.
                    if(_ShowButtons)
                    {
                        if(Settings.ClientSettings.ConsLoanTaxFormsShowDisburseDate && loanAccount != null && loanAccount.CanFetch1098 == "Y") {
                          taxStatementsLink.Process(accounts.First(), page, LayoutOptions.StartAndExpand);
                          Grid.SetColumnSpan(taxStatementsLink, 2);
                          Grid.SetRow(taxStatementsLink, 3);
                          cardLayout.Children.Add(taxStatementsLink);
                          Grid.SetColumn(taxStatementsLink, 0);
                        }
                    }
                    else {
                        if(Settings.ClientSettings.ConsLoanTaxFormsShowDisburseDate && loanAccount != null && (loanAccount.CanFetch1098 == "Y" && Settings.ClientSettings.ShowTaxForms1098)) {
                          taxStatementsLink.Process(accounts.First(), page, LayoutOptions.StartAndExpand);
                          Grid.SetColumnSpan(taxStatementsLink, 2);
                          Grid.SetRow(taxStatementsLink, Constant.TermDepositTaxFormLinkRow);
                          cardLayout.Children.Add(taxStatementsLink);
                          Grid.SetColumn(taxStatementsLink, 0);
                        }
                    }
                }


            // The 110-high rounded frame is only added to the grid when the image conditions below
            // hold.
            Frame bnlContainer = new Frame() { Padding = 0, CornerRadius = 8, IsClippedToBounds=true, HorizontalOptions = LayoutOptions.StartAndExpand };
            bnlContainer.HeightRequest = 110;
            bnlContainer.BackgroundColor = (Color)Xamarin.Forms.Application.Current.Resources["AppLoginBorderColor"];
            // Errors while reading the Vxp widget data are swallowed here, so the card is still
            // added without the image.
            try
            {
               if(accounts.First().Vxp != null)
               {
                   if(accounts.First().Vxp.ShowBillNotLove && accounts.First().Vxp.XMessageScreen)
                   {
                       string fileName="";
                        if (Device.RuntimePlatform == Device.iOS) {
                            fileName = accounts.First().Vxp.WidgetData.FooterText.Replace("file://","");
                        } else {
                            fileName = accounts.First().Vxp.WidgetData.FooterText.Replace("file:///android_asset/","");
                        }                       
                        TapGestureRecognizer tagGestureRecognizer = new TapGestureRecognizer();
                        CustomImage bnlImage = new CustomImage();
                        // Tapping the image pushes a full page that shows the same image on its
                        // own.
                        tagGestureRecognizer.Tapped += async (sender, e) =>
                        {
                            ContentPage displayPage = new ContentPage();
                            displayPage.Content = new StackLayout()
                                {
                                    Children = {
                                        new Image(){
                                            Source = fileName
                                            
                                        }
                                    }
                                };
                            await page.Navigation.PushAsync(displayPage);
                        };                      
                        bnlImage.GestureRecognizers.Add(tagGestureRecognizer);
                        bnlImage.Source =  fileName;
                        bnlImage .Aspect = Aspect.AspectFill;
                       
                        bnlContainer.Content = bnlImage;
                        cardLayout.Children.Add(bnlContainer);
                        Grid.SetColumn(bnlContainer, 0);
                        Grid.SetColumnSpan(bnlContainer, 2);
                        Grid.SetRow(bnlContainer, Constant.BillNotLoveRow);
                        
                   }
               }
            }
            catch(System.Exception){}

            // The grid joins the card only after every optional row has been placed, and only if
            // nothing above threw.
            Children.Add(cardLayout);
          
        }
            catch(Exception ex)
            {
                // Only the exception message is written to the debug output.
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
        }

    }

}
