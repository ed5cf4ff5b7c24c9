/*
 * Lays out a grid holding just the balance column for the account that AnyAsChecking returns from
 * the collection, sized at half of the parent width minus CardMarginWidthDouble, with
 * CardMarginWidth as the margin on every side.
 */
using Bank.Online.Accounts;
using RalreLia.CustomRenderers;
using RalreLia.Helpers;
using Xamarin.Forms;

namespace RalreLia.Cards
{
    public class CheckingSavingsCardGrid: Grid
    {
        public CheckingSavingsCardGrid(BankAccountCollection accounts, double parentWidth)
        {
            Margin = new Thickness(Constant.CardMarginWidth);
            double width = parentWidth -Constant.CardMarginWidthDouble;



            //Second Column(2)
            var balanceColumn = new BalanceColumnLayoutV2(accounts.AnyAsChecking().CurrentBalance.Amount.FormatToCurrency(),accounts.AnyAsChecking().Description, width*0.5, accounts.AnyAsChecking());
            Children.Add(balanceColumn);

        }

    }
}
