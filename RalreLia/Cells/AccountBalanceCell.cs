/*
 * Horizontal row holding one balance column, which shows the account's current balance as currency
 * with the account name as the comment.
 */
using Bank.Online.Accounts;
using RalreLia.Cards;
using RalreLia.CustomRenderers;
using RalreLia.Helpers;
using Xamarin.Forms;
namespace RalreLia.Cells
{
    public class AccountBalanceCell: StackLayout
    {
        public AccountBalanceCell(BankAccount account)
        {
            Orientation = StackOrientation.Horizontal;
            Spacing = 0;
            Margin = new Thickness(-14, 0,-14,0);
            
            // Subtracting 28 matches the two negative 14-unit side margins. The column gets 70% of
            // the result: a 400-wide page gives 372, and the column 260.4.
            double width = Application.Current.MainPage.Width-28;
            //Balance column
            Children.Add(new BalanceColumnLayoutV2(account.CurrentBalance.Amount.FormatToCurrency(),account.Name,
            width*.70, account));
        }
    }
}
