/*
 * Builds a dialog page whose message is the localized statements text for the current platform,
 * with an empty second text and a CANCEL left button. Its right button handler pops the top popup
 * through PopupNavigation.
 */
using System;

using Xamarin.Forms;
using RalreLia.Controls;
using RalreLia.Transactions;
using RalreLia.Helpers;
using RalreLia.Services;
using RalreLia.Helpers.EventArgs;
using Rg.Plugins.Popup.Services;

namespace RalreLia.Statements.Views
{
    public class StatementsAndDeliveryInfoPage : SytadorDialogPage
    {
        public StatementsAndDeliveryInfoPage()
        {
            this.BuildBodyPage();
        }

      private void BuildBodyPage()
        {
            this.Arguments = new SytadorDialogEventArgs(BankingLocalization.GetValue(Device.RuntimePlatform, "Statements_RecievingWriteStatements_More"), string.Empty)
            {
                LeftButtonText = "CANCEL",
                RightButtonHandler = async (o, ex) =>
                {
                    await PopupNavigation.Instance.PopAsync();
                }
            };
        }
    }
}
