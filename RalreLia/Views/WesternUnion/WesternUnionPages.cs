// Western Union views (the first commit's pages are of other versions, left out): overview with profile and history, send, receive, membership card.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Bank.Online.WesternUnion;
using Prism.Navigation;
using Xamarin.Forms;

namespace RalreLia.Views.WesternUnion
{
    public abstract class WUPage : ContentPage
    {
        protected readonly StackLayout Body = new StackLayout { Padding = 12 };
        protected WUPage(string title) { Title = title; Content = new ScrollView { Content = Body }; }
        internal static WesternUnionService Service => WesternUnionService.Shared;

        protected Entry AddEntry(string name, string placeholder, string text = null)
        {
            var entry = new Entry { AutomationId = name, Placeholder = placeholder, Text = text };
            Body.Children.Add(entry);
            return entry;
        }

        protected Button AddButton(string text, Action tapped)
        {
            var button = new Button { Text = text };
            button.Clicked += (s, e) => tapped();
            Body.Children.Add(button);
            return button;
        }

        protected Label AddLabel(string text = null, string name = null)
        {
            var label = new Label { Text = text, AutomationId = name };
            Body.Children.Add(label);
            return label;
        }

        protected ListView AddList<T>(Func<T, string> text, Func<T, string> detail, Action<T> tapped)
        {
            var list = new ListView { ItemTemplate = new DataTemplate(() => { var c = new TextCell(); c.SetBinding(TextCell.TextProperty, "Text"); c.SetBinding(TextCell.DetailProperty, "Detail"); return c; }) };
            list.ItemTapped += (s, e) => tapped(((Row<T>)e.Item).Item);
            Body.Children.Add(list);
            return list;
        }

        protected static IEnumerable<Row<T>> Rows<T>(IEnumerable<T> items, Func<T, string> text, Func<T, string> detail)
            => (items ?? Enumerable.Empty<T>()).Select(i => new Row<T> { Item = i, Text = text(i), Detail = detail(i) }).ToList();

        protected void Refused(string message) => DisplayAlert("Western Union", message, "OK");

        protected static string Money(decimal amount, string currency = "USD") => amount.ToString("N2", CultureInfo.InvariantCulture) + " " + currency;

        public class Row<T> { public T Item { get; set; } public string Text { get; set; } public string Detail { get; set; } }
    }

    // The Western Union entry: the profile, the membership card, and the sent and received transfers.
    public class WesternUnionPage : WUPage
    {
        readonly INavigationService navigation;
        readonly Label name, card;
        readonly ListView history;

        public WesternUnionPage(INavigationService navigationService) : base("Western Union")
        {
            navigation = navigationService;
            name = AddLabel(name: "WUProfileName");
            card = AddLabel(name: "WUCard");
            AddButton("Send Money", SendMoney);
            AddButton("Receive Money", () => navigation.NavigateAsync("WUReceiveMoneyPage"));
            AddButton("My WU Card", () => navigation.NavigateAsync("WUMembershipPage"));
            AddLabel("History");
            history = AddList<MoneyTransferSummary>(null, null, t => { if (t == null) return; DisplayAlert("MTCN " + t.MTCN, t.Direction + " " + Money(t.Amount) + (t.Direction == "Sent" ? " (" + Money(t.Payout, t.Currency) + " paid out)" : "") + ", " + t.Status, "OK"); });
            MessagingCenter.Subscribe<WesternUnionService>(this, WesternUnionService.FraudNoticeAcceptedMessage, s => navigation.NavigateAsync("WUSendMoneyPage"));
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            Service.GetConsumer(this, Show);
        }

        void Show(WesternUnionHistoryResponse profile)
        {
            if (!profile.Success) { Refused(profile.Message); return; }
            Service.ConsumerProfile = profile;
            Service.FraudNoticeAccepted = profile.FraudNoticeAccepted;
            name.Text = profile.Name;
            card.Text = profile.Membership == null ? "No My WU card" : "My WU card " + profile.Membership.Number + (profile.Membership.Oid == "verified" ? " (verified)" : " (not verified)");
            history.ItemsSource = profile.Transfers == null || profile.Transfers.Count == 0
                ? new[] { new Row<MoneyTransferSummary> { Text = "No transfers yet" } }
                : Rows(profile.Transfers, t => t.Direction + " " + Money(t.Amount) + (t.Direction == "Sent" ? " to " : " from ") + t.Name,
                    t => "MTCN " + t.MTCN + " · " + t.Status + " · " + t.Date.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture));
        }

        // The fraud-protection notice comes before the first send.
        void SendMoney()
        {
            if (Service.FraudNoticeAccepted) navigation.NavigateAsync("WUSendMoneyPage");
            else navigation.NavigateAsync("WesternUnionFraudProtectionPage?title=Fraud Protection");
        }
    }

    // Send: receiver (chosen from earlier ones or typed), currency and service type, amount and account; the server quotes fee and rate; review; the e-mailed code; complete.
    public class WUSendMoneyPage : WUPage
    {
        readonly Entry first, last, country, state, city, phone, currency, service, amount, code;
        readonly Label account, review, result;
        int? accountId;
        string nonce;

        public WUSendMoneyPage() : base("Send Money")
        {
            var profile = Service.ConsumerProfile;
            AddLabel("Previous receivers");
            var receivers = AddList<MoneyTransferSummary>(null, null, Choose);
            receivers.ItemsSource = Rows(profile?.Transfers?.Where(t => t.Direction == "Sent").GroupBy(t => t.Name + "|" + t.Country).Select(g => g.First()), t => t.Name, t => t.Country);
            first = AddEntry("ReceiverFirstName", "Receiver's first name");
            last = AddEntry("ReceiverLastName", "Receiver's last name");
            country = AddEntry("ReceiverCountry", "Country (MX, PH, IN, DE)");
            state = AddEntry("ReceiverState", "State");
            city = AddEntry("ReceiverCity", "City");
            phone = AddEntry("ReceiverPhone", "Receiver's phone");
            currency = AddEntry("Currency", "Currency (MXN, PHP, INR, EUR, USD)");
            service = AddEntry("ServiceType", "Service type", "MONEY IN MINUTES");
            AddLabel("Service types: MONEY IN MINUTES, NEXT DAY");
            amount = AddEntry("Amount", "Amount (USD)");
            AddLabel("From account");
            var accounts = AddList<WesternUnionAccount>(null, null, a => { accountId = a.Id; account.Text = "From " + a.Name; });
            accounts.ItemsSource = Rows(profile?.Accounts, a => a.Name, a => "Available " + Money(a.Available));
            account = AddLabel(name: "WUFromAccount");
            AddButton("Review", Review);
            review = AddLabel(name: "WUReview");
            code = AddEntry("SendCode", "Code sent to your e-mail");
            AddButton("Send", Complete);
            result = AddLabel(name: "WUResult");
        }

        void Choose(MoneyTransferSummary t)
        {
            var parts = t.Name.Split(' ', 2);
            first.Text = parts[0];
            last.Text = parts.Length > 1 ? parts[1] : "";
            country.Text = t.Country;
            currency.Text = t.Currency;
        }

        SendMoneyTransferRequest Request()
        {
            decimal.TryParse(amount.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal value);
            return new SendMoneyTransferRequest
            {
                Receiver = new ManageReceiverRequest { GivenName = first.Text, Surname = new SurnameCollection { last.Text }, Country = country.Text?.Trim().ToUpperInvariant(), Region = state.Text, Place = city.Text },
                ContactPhone = phone.Text, Currency = currency.Text?.Trim().ToUpperInvariant(), ServiceOffering = service.Text?.Trim().ToUpperInvariant(),
                Amount = value, FromAccount = accountId, AcceptedFraudNotice = Service.FraudNoticeAccepted,
            };
        }

        void Review()
        {
            nonce = null;
            Service.ValidateSend(this, Request(), r =>
            {
                if (!r.Success) { review.Text = ""; Refused(r.Message); return; }
                nonce = r.Nonce;
                var o = r.Transfer.ServiceOffering;
                review.Text = "Send " + Money(o.PrincipalAmount) + " to " + first.Text + " " + last.Text + " (" + country.Text + ")\nFee " + Money(o.OriginatorFees.Charges ?? 0)
                    + "\nExchange rate " + o.ExchangeRate.ToString(CultureInfo.InvariantCulture) + "\nReceiver gets " + Money(o.PayoutAmount, currency.Text.ToUpperInvariant()) + "\nTotal " + Money(o.GrossAmount ?? 0)
                    + "\nEnter the code we e-mailed you, then tap Send.";
            });
        }

        void Complete()
        {
            if (nonce == null) { Refused("Review the transfer first."); return; }
            var request = new SendMoneyTransferRequest { Nonce = nonce, Answer = code.Text };
            Service.CompleteSend(this, request, r =>
            {
                if (!r.Success) { Refused(r.Message); return; }
                nonce = null;
                result.Text = "Sent. MTCN " + r.Transfer.MTCN;
                DisplayAlert("Money sent", "MTCN " + r.Transfer.MTCN, "OK");
            });
        }
    }

    // Receive: MTCN, sender's name and country; the server finds the transfer; confirm into the chosen account.
    public class WUReceiveMoneyPage : WUPage
    {
        readonly Entry mtcn, first, last, country;
        readonly Label found, account;
        int? accountId;
        string nonce;

        public WUReceiveMoneyPage() : base("Receive Money")
        {
            mtcn = AddEntry("MTCN", "MTCN (10 digits)");
            first = AddEntry("SenderFirstName", "Sender's first name");
            last = AddEntry("SenderLastName", "Sender's last name");
            country = AddEntry("SenderCountry", "Sender's country (MX, PH, ...)");
            AddButton("Find Transfer", Find);
            found = AddLabel(name: "WUFound");
            AddLabel("Into account");
            var accounts = AddList<WesternUnionAccount>(null, null, a => { accountId = a.Id; account.Text = "Into " + a.Name; });
            accounts.ItemsSource = Rows(Service.ConsumerProfile?.Accounts, a => a.Name, a => "Available " + Money(a.Available));
            account = AddLabel(name: "WUToAccount");
            AddButton("Confirm", Confirm);
        }

        void Find()
        {
            nonce = null;
            Service.FindReceive(this, new ReceiveMoneySearchRequest { MTCN = mtcn.Text, SenderGivenName = first.Text, SenderSurname = last.Text, Country = country.Text?.Trim().ToUpperInvariant() }, r =>
            {
                if (!r.Success) { found.Text = ""; Refused(r.Message); return; }
                nonce = r.Nonce;
                found.Text = Money(r.Transfer.Amount ?? 0) + " from " + r.Transfer.Message + " is waiting. Choose an account and tap Confirm.";
            });
        }

        void Confirm()
        {
            if (nonce == null) { Refused("Find the transfer first."); return; }
            Service.CompleteReceive(this, new ReceiveMoneyTransferRequest { Nonce = nonce, MTCN = mtcn.Text, ToAccount = accountId ?? 0 }, r =>
            {
                if (!r.Success) { Refused(r.Message); return; }
                nonce = null;
                found.Text = "Received " + Money(r.Transfer.Amount ?? 0) + " into " + r.Transfer.Message + ".";
                DisplayAlert("Money received", found.Text, "OK");
            });
        }
    }

    // The My WU membership card: add, verify with the card holder's name, remove.
    public class WUMembershipPage : WUPage
    {
        readonly Entry number, first, last;
        readonly Label status;

        public WUMembershipPage() : base("My WU Card")
        {
            var card = Service.ConsumerProfile?.Membership;
            status = AddLabel(card == null ? "No card on file" : "Card " + card.Number + (card.Oid == "verified" ? " (verified)" : " (not verified)"), "WUCardStatus");
            number = AddEntry("CardNumber", "My WU number (9 digits)", card?.Number);
            AddButton("Add Card", () => Service.AddMembership(this, new AddMembershipRequest { Number = number.Text }, r => Done(r.Success, r.Message, "Card " + r.Membership?.Number + " added (not verified)")));
            first = AddEntry("CardFirstName", "Card holder's first name");
            last = AddEntry("CardLastName", "Card holder's last name");
            AddButton("Verify Card", () => Service.VerifyMembership(this, new VerifyMembershipRequest { Number = number.Text?.Replace(" ", ""), GivenName = first.Text, Surname = last.Text }, r => Done(r.Success, r.Message, "Card " + number.Text + " verified")));
            AddButton("Remove Card", () => Service.RemoveMembership(this, r => Done(r.Success, r.Message, "No card on file")));
        }

        void Done(bool success, string message, string text)
        {
            if (success) status.Text = text;
            else Refused(message);
        }
    }
}
