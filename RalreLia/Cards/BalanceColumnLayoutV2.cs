/*
 * Builds a vertical column for an account card: a gray currency label for the balance, an optional
 * comment label and a black horizontal line. The balance label and the line are both sized to the
 * parent width minus CardMarginWidth.
 */
using Bank.Online.Accounts;
using RalreLia.CustomRenderers;
using RalreLia.Helpers;
using Xamarin.Forms;

namespace RalreLia.Cards
{
    public class BalanceColumnLayoutV2: StackLayout
    {
        public BalanceColumnLayoutV2(string balanceAmount, string accountComment, double parentWidth, BankAccount account)
        {
            var balanceLabel = new AppCurrencyLabel
            {
                WidthRequest = parentWidth - Constant.CardMarginWidth
            };
            var balance = new FormattedString();
            balance.Spans.Add(new Span()
            {
                 Text = balanceAmount,
                 ForegroundColor = (Color)Xamarin.Forms.Application.Current.Resources["appGrayColor"]
            });
            balanceLabel.FormattedText = balance;

            var accountCommentLabel = new AppLabelLarge
            {
                HorizontalOptions = LayoutOptions.Start,
                Text = accountComment
            };

            var horizontalLine = new BoxView
            {
                WidthRequest = parentWidth - Constant.CardMarginWidth,
                Color = Color.Black
            };

            Spacing = Constant.RowSpacing;
            Children.Add(balanceLabel);

            //Vxp accounts show the comment label even when it is empty
            bool vxpFlag=false;
            // vxpFlag becomes true only when the account has Vxp data whose settings show a
            // payment button; in that case the comment label is added even when the comment is
            // empty.
            if(account.Vxp!=null){
                if(account.Vxp.Settings.ShowPaymentButton){
                    vxpFlag=true;
                }
            }
            //If string comment is empty then hide or remove the label
            if(!string.IsNullOrEmpty(accountComment) )
                Children.Add(accountCommentLabel);
            else if(vxpFlag)
                Children.Add(accountCommentLabel);

            // The line is added last, so it sits below the balance and any comment. For example,
            // an empty comment on an account without Vxp gives just the balance label and the
            // line.
            Children.Add(horizontalLine);
        }

    }
}
