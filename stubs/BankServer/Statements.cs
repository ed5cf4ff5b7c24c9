// Stand-in for the bank's online-banking server: eStatements and tax forms (rest/accounts/eStatements/*), each document a small PDF made from the account's data.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Bank.Online.Accounts;
using Bank.Online.Accounts.Statements;
using Enterprise.ServiceModel;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace BankServer
{
    public partial class Customer
    {
        public DateTime? PaperlessSince { get; set; }
    }

    public static class StatementEndpoints
    {
        static readonly CultureInfo Us = CultureInfo.GetCultureInfo("en-US");

        public static void Map(WebApplication app, Bank bank)
        {
            Handle(app, bank, "/rest/accounts/eStatements/summary", (c, _) => Summary(c));
            Handle(app, bank, "/rest/accounts/eStatements/paperless/enroll", (c, r) => Enroll(c, r));
            Handle(app, bank, "/rest/accounts/eStatements/search", (c, _) => Search(c, s => s.Kind == "Statement"));
            Handle(app, bank, "/rest/accounts/eStatements/tax/search", (c, _) => Search(c, s => s.Kind.StartsWith("Tax")));
            Handle(app, bank, "/rest/accounts/eStatements/{account}/statement/{statement}/{download}/details", (c, r) => Document(c, r.RouteValues["account"] as string, r.RouteValues["statement"] as string));
        }

        static void Handle(WebApplication app, Bank bank, string path, Func<Customer, HttpRequest, IResult> handle)
        {
            app.MapMethods(path, new[] { "GET", "POST" }, (HttpContext context) =>
                Server.WithCustomer(bank, context, customer => handle(customer, context.Request)));
        }

        static IResult Summary(Customer c)
        {
            var profile = Server.Set(new EStatementEnrollmentProfile(), "Nonce", Guid.NewGuid().ToString("N"), "IsAllowed", true, "IsEnrolled", c.PaperlessSince != null);
            return Server.Write(new EStatementSummaryResponse { Success = true, EStatementsProfile = profile, Accounts = new BankAccountCollection(c.Accounts.Where(a => c.Statements.Any(s => s.Account == a.Id)).Select(Reference)) });
        }

        static IResult Enroll(Customer c, HttpRequest request)
        {
            var update = Server.Read<EStatementUpdateRequest>(request).GetAwaiter().GetResult();
            var account = c.Accounts.FirstOrDefault(a => a.Id == update?.Account);
            if (account == null) return Refuse("The account was not found.");
            if (update.Paperless != false) c.PaperlessSince ??= DateTime.Now; else c.PaperlessSince = null;
            return Server.Write(new EStatementUpdateResponse { Success = true, Account = Reference(account) });
        }

        // The documents, newest first; an id is account-yyyyMM (statement) or account-TAXFORM-yyyy (tax form).
        static IResult Search(Customer c, Func<Statement, bool> kind)
        {
            var list = new EStatementCollection();
            list.AddRange(c.Statements.Where(kind).OrderByDescending(s => s.Period).Select(s => Server.Set(new EStatement(), "Id", Id(s), "Date", s.Period)));
            return Server.Write(new EStatementSearchResponse { Success = true, Results = list });
        }

        static string Id(Statement s) => s.Kind == "Statement" ? s.Account + "-" + s.Period.ToString("yyyyMM") : s.Account + "-" + s.Kind.Substring(3) + "-" + s.Period.Year;

        static IResult Document(Customer c, string account, string id)
        {
            var s = c.Statements.FirstOrDefault(x => x.Account.ToString() == account && Id(x) == id);
            var a = c.Accounts.FirstOrDefault(x => x.Id.ToString() == account);
            if (s == null || a == null) return Refuse("The statement you requested is not available.");
            var pdf = Pdf(Lines(a, s));
            var response = new EStatementResponse(pdf);
            Server.Set(response, "ContentType", "application/pdf", "AttachmentName", id + ".pdf");
            response.Success = true;
            return Server.Write(response);
        }

        // A statement's lines: the period's opening and closing balance and its transactions; a tax form: the year's interest earned (1099-INT) or paid on the loan (1098: its interest charges).
        static List<string> Lines(Account a, Statement s)
        {
            var lines = new List<string> { "Sytador Bank", a.Name + " x" + a.Number.Substring(a.Number.Length - 4) };
            if (s.Kind != "Statement")
            {
                bool paid = s.Kind == "Tax1098";
                decimal interest = a.Transactions.Where(t => t.Date.Year == s.Period.Year && t.Description == (paid ? "Interest charge" : "Interest")).Sum(t => paid ? -t.Amount : t.Amount);
                lines.Add("Form " + s.Kind.Substring(3) + " for tax year " + s.Period.Year);
                lines.Add((paid ? "Interest paid: " : "Interest income: ") + interest.ToString("C", Us));
                return lines;
            }
            var from = new DateTime(s.Period.Year, s.Period.Month, 1);
            var rows = a.Transactions.Where(t => !t.Pending && t.Date >= from && t.Date <= s.Period).OrderBy(t => t.Date).ToList();
            decimal closing = a.Balance - a.Transactions.Where(t => t.Pending || t.Date > s.Period).Sum(t => t.Amount);
            lines.Add("Statement period " + from.ToString("MM/dd/yyyy") + " - " + s.Period.ToString("MM/dd/yyyy"));
            lines.Add("Opening balance: " + (closing - rows.Sum(t => t.Amount)).ToString("C", Us));
            lines.AddRange(rows.Select(t => t.Date.ToString("MM/dd") + "  " + t.Description + "  " + t.Amount.ToString("C", Us)));
            lines.Add("Closing balance: " + closing.ToString("C", Us));
            return lines;
        }

        // A one-page PDF 1.4 with the lines in Helvetica, its cross-reference table computed from the object offsets.
        public static byte[] Pdf(IEnumerable<string> lines)
        {
            var text = new StringBuilder("BT /F1 11 Tf 50 780 Td 14 TL\n");
            foreach (var line in lines) text.Append('(').Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") '\n");
            text.Append("ET");
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
                "<< /Length " + Encoding.ASCII.GetByteCount(text.ToString()) + " >>\nstream\n" + text + "\nendstream",
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(Encoding.ASCII.GetByteCount(pdf.ToString()));
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = Encoding.ASCII.GetByteCount(pdf.ToString());
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets) pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        static BankAccount Reference(Account a) => Server.Set(new BankAccount(), "Reference", a.Id, "Nickname", a.Name, "Mask", a.Number.Substring(a.Number.Length - 4), "Account", a.Number);

        static IResult Refuse(string message) => Server.Write(new Ack { Success = false, Message = message });

    }
}
