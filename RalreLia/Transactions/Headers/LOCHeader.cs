/*
 * Builds line-of-credit header content: one handler navigates to the payment route with the
 * current account, and a helper appends a toggle row and a details layout holding rate, APR and
 * payoff rows.
 */
using System;
using Bank.Online;
using Bank.Online.Accounts;
using Bank.Online.Accounts.Features;
using RalreLia.BlockingPopupWindows;
using RalreLia.Helpers;
using Xamarin.Forms;

namespace RalreLia.Transactions.Headers {
  public class LOCHeader {
    private static async void
    MakeAPayment_BlockingClicked(object sender, EventArgs e) {
      // async void fits the event-handler signature; the current account travels as the Account
      // navigation parameter.
      await App.NavigationService.NavigateAsync("Payment/Account", ("Account",
                                              Registry.Instance.CurrentAccount));
		}

    private static void AddInterestAndPayoffDetails(StackLayout accountDetailsLayout, LineOfCredit lineOfCredit) {
      var hide = false;

      var interestRateLabel = FormFieldFactory.NewLabel("InterestRate");
      var itemRate = new StatementItem {
        Header = interestRateLabel,
        BankAccount = Registry.Instance.CurrentAccount,
      };
      itemRate.CreateButton("less");
      itemRate.ShowButton("more");
      itemRate.ButtonClicked += (sender, e) => {
        hide = !hide;
        // Children[2] is detailsLayout only if accountDetailsLayout held exactly one child before
        // this call, which puts itemRate at index 1 and detailsLayout at 2.
        accountDetailsLayout.Children[2].IsVisible = hide;
        itemRate.ToggleButton(hide ? "less" : "more");
      };
      itemRate.ButtonsVisible = true;
      accountDetailsLayout.Children.Add(itemRate);
      var detailsLayout = new StackLayout();
      HeaderFactory.AddInformationRow(
        "ContinuedInterestRate",
        lineOfCredit.InterestRate,
        detailsLayout
      );
      accountDetailsLayout.Children.Add(detailsLayout);

			var APR = lineOfCredit.AnnualPercentageRate;

			// The APR row is added only for non-blank text, and the payoff row only for a non-null
			// date, formatted through string interpolation.
			if (!string.IsNullOrWhiteSpace(APR)) {
				HeaderFactory.AddInformationRow("AnnualPercentageRate", APR, detailsLayout);
			}

			var payOffDate = lineOfCredit.PayOffDate;
      if (payOffDate != null)
				HeaderFactory.AddInformationRow("PayOffDate", $"{payOffDate}", detailsLayout);
		}
	}
}
