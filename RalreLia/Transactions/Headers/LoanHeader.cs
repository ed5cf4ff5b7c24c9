/*
 * Builds loan header content: handlers navigate either to the payment route or to the ComingUp
 * popup with an AutoLoanPay model for the current account, and a helper appends a toggle row plus
 * a details layout of interest-rate rows.
 */
using System;
using Bank.Online;
using Bank.Online.Accounts;
using Bank.Online.Accounts.Features;
using RalreLia.BlockingPopupWindows;
using RalreLia.Helpers;
using Xamarin.Forms;

namespace RalreLia.Transactions.Headers
{
  public class LoanHeader
  {
    private static async void
    MakeAPayment_BlockingClicked(object sender, EventArgs e) {
      await App.NavigationService.NavigateAsync("Payment/Account", ("Account",
                                              Registry.Instance.CurrentAccount));
		}

		private static async void
		AutoPayment_BlockingClicked(object sender, EventArgs e) {
			// The popup type and the current account are packed into one model, passed as the
			// ComingUpData navigation parameter.
			var cupModel = new ComingUpPopupModel {
				ComingUpType = ComingUpType.AutoLoanPay,
				BankAccount = Registry.Instance.CurrentAccount,
			};

			await App.NavigationService.NavigateAsync("ComingUp", ("ComingUpData", cupModel));
		}

		private static void AddLoanInformationFeatures(
      BankAccount account,
      StackLayout accountDetailsLayout,
      double screenWidth
    ) {
      var hide = false;

      var interestRateLabel   = FormFieldFactory.NewLabel("InintialInterestRate");
      var itemRate            = new StatementItem {
        Header                = interestRateLabel,
      };
      itemRate.CreateButton("less");
      itemRate.ShowButton("more");
      itemRate.ButtonClicked += (sender, e) => {
        // The captured hide flag flips on each click; Children[2] follows it and the button reads
        // less while it is true, with index 2 meaning detailsLayout only when one child preceded
        // itemRate.
        hide = !hide;
        accountDetailsLayout.Children[2].IsVisible = hide;
        itemRate.ToggleButton(hide ? "less" : "more");
      };
      itemRate.ButtonsVisible = true;
      accountDetailsLayout.Children.Add(itemRate);
      var detailsLayout       = new StackLayout();
      HeaderFactory.AddInformationRow(
        "InitialInterestRate",
        account.InterestRate,
        detailsLayout
      );
      accountDetailsLayout.Children.Add(detailsLayout);

      // account.Loan must be non-null here, or reading its InterestRate throws.
      var loan = account.Loan;
      if (!string.IsNullOrWhiteSpace(loan.InterestRate)) {
        HeaderFactory.AddInformationRow(
          "ContinuedInterestRate",
          loan.InterestRate,
          detailsLayout
        );
      }
    }
  }
}
