/*
 * Dialog page whose constructor builds its body in code, with no XAML loading step; callers get a
 * result back through a public callback field.
 */
using System;
using Xamarin.Forms;

using RalreLia.Controls;
using Bank.Online.Enrollment;
using RalreLia.CustomRenderers.Labels;
using Bank.Online.DebitCard;

namespace RalreLia.DebitCards.Views
{
    public class DebitCardNewUserPage : SytadorDialogPage
    {
        /// <summary>
        /// Holds null until a caller assigns it, so any invoker has to check it before use.
        /// </summary>
        public Action<DebitCardTypeInformation> AgreeTermsConditions;

        public DebitCardNewUserPage()
        {
            BuildBodyPage();
        }

        private void BuildBodyPage()
        {
        }

        private void Footer_ClickedUrl(object sender, UrlClickEventArgs e)
        {
        }
    }
}
