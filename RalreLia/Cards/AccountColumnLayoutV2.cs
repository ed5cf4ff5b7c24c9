/*
 * Lays out an account column: the constructor writes the title and nickname into labels and gives
 * them a left margin of CardColumnMargin. The nickname label also gets AccountColNameMargine at
 * the bottom.
 */
using RalreLia.CustomRenderers;
using RalreLia.Helpers;
using Xamarin.Forms;

namespace RalreLia.Cards
{
    public partial class AccountColumnLayoutV2 : StackLayout
    {
        /// <summary>
        /// Only the Text of the given label is copied; its other properties are not used.
        /// </summary>
        public AppLabel AccountName { set { accountName.Text = value.Text; } }

        public AccountColumnLayoutV2(string accountTitle, string accountNickName, double parentWidth)
        {
            accountTitleLbl.Text = accountTitle;
            accountName.Text = accountNickName;

            accountNameLbl.Margin = new Thickness(Constant.CardColumnMargin, Constant.NoTopBottom, Constant.NoTopBottom, Constant.NoTopBottom);
            accountName.Margin = new Thickness(Constant.CardColumnMargin, Constant.NoTopBottom, Constant.NoTopBottom, Constant.AccountColNameMargine);
        }
    }
}
