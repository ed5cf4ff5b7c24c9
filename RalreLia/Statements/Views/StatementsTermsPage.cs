// The statements terms a new user accepts (the first commit's page is of another version): accepting enrols each account in paperless statements on the server.
using System.Linq;
using Bank.Online.Accounts;
using Bank.Online.Accounts.Statements;
using RalreLia.Helpers;
using Xamarin.Forms;

namespace RalreLia.Statements.Views
{
    public class StatementsTermsPage : BaseTermsAcceptPage
    {
        public StatementsTermsPage(string serverURL)
        {
            Title = Constants.NewStatementsTermsMessage;
            ServerURL = serverURL;
            BuildPage(Constants.NewStatementsTermsMessage, serverURL, new Thickness(0), 100, "Accept");
        }

        public BankAccountCollection Accounts { get; set; }

        public override async void Next_BlockingClickedAsync(object sender, System.EventArgs e)
        {
            var client = new EStatementsClient(this);
            int left = Accounts.Count;
            foreach (var account in Accounts.ToList())
                await client.SimpleEnrollment(new EStatementUpdateRequest { Account = account.Reference, Nonce = Nonce, Paperless = true }, (m, r) =>
                {
                    if (client.Accepted(m, r) && --left == 0) Navigation.PopAsync();
                }, true);
        }
    }
}
