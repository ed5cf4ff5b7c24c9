// The Statements view (the first commit's page is of another version): a new user accepts the terms and goes paperless once; then the statements by account and period; one opens as a PDF.
using System;
using System.IO;
using System.Linq;
using Bank.Online.Accounts;
using Bank.Online.Accounts.Statements;
using RalreLia.Helpers;
using RalreLia.Services;
using RalreLia.Statements.ViewModel;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace RalreLia.Statements.Views
{
    public partial class StatementsPage : BaseMainPage
    {
        /// <summary>
        /// One client, created with this page, serves the enrollment check, the statement list and
        /// the download of each document.
        /// </summary>
        readonly EStatementsClient client;
        /// <summary>
        /// Taken from the enrollment response; `StatementRow` uses it to name account groups. It is
        /// null until the first accepted response.
        /// </summary>
        BankAccountCollection accounts;
        /// <summary>
        /// Set once the terms page has been pushed, so a later appearance that is still not
        /// enrolled pops this page instead of showing the terms again.
        /// </summary>
        bool termsShown;

        public StatementsPage()
        {
            InitializeComponent();
            client = new EStatementsClient(this);
            StatementList.GroupDisplayBinding = new Binding(nameof(Grouping<string, StatementRow>.Key));
            StatementList.ItemTemplate = new DataTemplate(() =>
            {
                var cell = new TextCell();
                cell.SetBinding(TextCell.TextProperty, nameof(StatementRow.Text));
                cell.SetBinding(TextCell.DetailProperty, nameof(StatementRow.Detail));
                return cell;
            });
        }

        // Tax Documents shows the tax forms the same way, by year.
        protected virtual bool TaxForms => false;

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, so on returning from the terms page the status is fetched
            // again: if enrolled, the list loads; if not, the page pops itself.
            client.GetEStatementsEnrollmentStatus((m, r) =>
            {
                if (!client.Accepted(m, r)) return;
                accounts = r.Accounts;
                if (r.EStatementsProfile?.IsEnrolled == true) { Load(); return; }
                if (termsShown) { Navigation.PopAsync(); return; }
                termsShown = true;
                // The nonce and the accounts from this response are handed to the terms page.
                Navigation.PushAsync(new StatementsTermsPage(Constants.EStatementsTerms) { Nonce = r.EStatementsProfile?.Nonce, Accounts = accounts });
            }, true);
        }

        void Load()
        {
            DeliveryText.Text = TaxForms ? "Tax forms by year" : "Paperless statements: on";
            ApiCallback<EStatementSearchResponse> show = (m, r) =>
            {
                if (!client.Accepted(m, r)) return;
                // Each search result becomes a row. The rows are grouped by `Group`, and the
                // groups come out in the order their keys first appear.
                var rows = r.Results.Select(s => new StatementRow(s, accounts, TaxForms)).ToList();
                StatementList.ItemsSource = rows.GroupBy(s => s.Group).Select(g => new Grouping<string, StatementRow>(g.Key, g)).ToList();
                // The empty-state text shows only when the search returned zero results.
                NoDataText.IsVisible = rows.Count == 0;
            };
            // Tax forms come from a separate client but go through the same `show` callback.
            if (TaxForms) new TaxDocuments.TaxDocumentsClient(this).LoadTaxForms(show);
            else client.LoadAvailableEStatements(0, show, true);
        }

        void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item is StatementRow row) Open(row.Account, row.Id);
        }

        // Fetches the document and hands the PDF to the device's viewer.
        internal void Open(int account, string id)
        {
            client.LoadEStatement(account, id, false, async (m, r) =>
            {
                if (!client.Accepted(m, r)) return;
                // The file is named from `AttachmentName`, or from id + ".pdf" when that is null.
                // A document with the same name overwrites the earlier copy in the cache
                // directory.
                string path = Path.Combine(FileSystem.CacheDirectory, r.AttachmentName ?? id + ".pdf");
                File.WriteAllBytes(path, r.Content);
                await Launcher.OpenAsync(new OpenFileRequest { File = new ReadOnlyFile(path, "application/pdf") });
            }, true);
        }
    }

    // A statement or tax form row: grouped by account (statements) or by year (tax forms).
    public class StatementRow
    {
        public StatementRow(EStatement statement, BankAccountCollection accounts, bool taxForm)
        {
            Id = statement.Id;
            // The account is the integer before the first '-' in `Id`: for example, "123-4" gives
            // 123. `int.Parse` throws if that part is not a number.
            Account = int.Parse(Id.Split('-')[0]);
            var account = accounts?.FirstOrDefault(a => a.Reference == Account);
            // If the account is found, the label is its nickname plus " x" and its mask; otherwise
            // it is just the account number.
            string name = account == null ? Account.ToString() : account.Nickname + " x" + account.Mask;
            Group = taxForm ? statement.Date.Year.ToString() : name;
            // For tax forms, the text is "Form " plus the part after the first dash, so "123-4"
            // gives "Form 4". Statements show the month and year instead.
            Text = taxForm ? "Form " + Id.Split('-')[1] : statement.Date.ToString("MMMM yyyy");
            Detail = taxForm ? name : name + ", period ending " + statement.Date.ToString("MM/dd/yyyy");
        }

        public string Id { get; }
        public int Account { get; }
        public string Group { get; }
        public string Text { get; }
        public string Detail { get; }
    }
}
