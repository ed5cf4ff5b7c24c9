// Stand-in for the bank's online-banking server: transfers (rest/transfers/*) and the bank calendar (rest/calendar).
using System;
using System.Linq;
using Bank.Online.Accounts;
using Bank.Online.Scheduling;
using Bank.Online.Transfer;
using Enterprise.ServiceModel;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace BankServer
{
    public static class TransferEndpoints
    {
        public static readonly TimeSpan CutOff = new TimeSpan(18, 0, 0);
        static readonly string[] Sources = { "Checking", "Savings" }, Destinations = { "Checking", "Savings", "Loan" };

        public static void Map(WebApplication app, Bank bank)
        {
            Post<object>(app, bank, "/rest/transfers/options", (c, _) => Options(c));
            Post<object>(app, bank, "/rest/calendar", (c, _) => Calendar(bank));
            Post<TransferSetupRequest>(app, bank, "/rest/transfers/setup", (c, r) => Setup(bank, c, r));
            Post<TransferSearchRequest>(app, bank, "/rest/transfers/search", (c, r) => Search(c, r));
            Post<TransferScheduleRequest>(app, bank, "/rest/transfers/schedule", (c, r) => Detail(c, r?.Id));
            Post<TransferUpdateRequest>(app, bank, "/rest/transfers/update", (c, r) => Update(bank, c, r));
            Post<TransferCancelRequest>(app, bank, "/rest/transfers/cancel", (c, r) => Cancel(c, r?.Id));
        }

        static void Post<T>(WebApplication app, Bank bank, string path, Func<Customer, T, IResult> handle)
        {
            app.MapPost(path, async (HttpContext context) =>
            {
                var request = await Server.Read<T>(context.Request);
                return Server.WithCustomer(bank, context, customer =>
                {
                    for (Transfer due; (due = customer.Transfers.FirstOrDefault(t => t.Status == "Scheduled" && t.Date <= DateTime.Today)) != null; ) Process(customer, due);
                    return handle(customer, request);
                });
            });
        }

        static IResult Options(Customer c)
        {
            var o = new TransferSetupOptions { Nonce = Guid.NewGuid().ToString("N") };
            Server.Set(o, "Sources", new BankAccountReferenceCollection(c.Accounts.Where(a => Sources.Contains(a.Type) && a.Available > 0).Select(Reference)));
            Server.Set(o, "Destinations", new BankAccountReferenceCollection(c.Accounts.Where(a => Destinations.Contains(a.Type)).Select(Reference)));
            return Server.Write(Ok(o));
        }

        // The days transfers may be made on: weekdays that are not holidays, from the first day still open (after the cut-off, the next one).
        static IResult Calendar(Bank bank)
        {
            var calendar = new Core.Consumer.Calendar.Calendar
            {
                From = FirstOpenDay(bank, DateTime.Now), Thru = DateTime.Today.AddYears(1), MaximumDate = DateTime.Today.AddYears(1),
                EligibleWeekdays = new Core.Consumer.Calendar.WeekDayCollection(Enumerable.Range(1, 5).Select(d => (DayOfWeek)d)),
                Holidays = new Core.Consumer.Calendar.HolidayCollection(bank.Holidays),
            };
            return Server.Write(new CalendarResponse { Calendar = calendar, CutOff = DateTime.Today + CutOff, Success = true });
        }

        public static bool IsOpen(Bank bank, DateTime day) => day.DayOfWeek != DayOfWeek.Saturday && day.DayOfWeek != DayOfWeek.Sunday && !bank.Holidays.Contains(day.Date);

        public static DateTime FirstOpenDay(Bank bank, DateTime now)
        {
            var day = now.TimeOfDay >= CutOff ? now.Date.AddDays(1) : now.Date;
            while (!IsOpen(bank, day)) day = day.AddDays(1);
            return day;
        }

        static IResult Setup(Bank bank, Customer c, TransferSetupRequest r)
        {
            var from = c.Accounts.FirstOrDefault(a => a.Id.ToString() == r?.FromAccount);
            var to = c.Accounts.FirstOrDefault(a => a.Id.ToString() == r?.ToAccount);
            var s = r?.Schedule;
            var frequency = (DateFrequency)(Server.Get<Enterprise.Enum<DateFrequency>>(s, "Frequency") ?? DateFrequency.Once);
            var start = Server.Get<DateTime?>(s, "From");
            var date = start?.Date ?? DateTime.Today;
            string refusal = from == null || !Sources.Contains(from.Type) ? "Select an account to transfer from."
                : to == null || !Destinations.Contains(to.Type) ? "Select an account to transfer to."
                : from == to ? "The from and to accounts must be different."
                : !(r.Amount > 0) ? "Enter an amount greater than zero."
                : start != null && (date < FirstOpenDay(bank, DateTime.Now) || !IsOpen(bank, date)) ? "Transfers can be made on business days from " + FirstOpenDay(bank, DateTime.Now).ToString("MM/dd/yyyy") + "."
                : date <= DateTime.Today && r.Amount > from.Available ? "The amount is more than the available balance."
                : null;
            if (refusal != null) return Refuse(refusal);
            var t = new Transfer
            {
                Id = c.Transfers.Select(x => x.Id).DefaultIfEmpty().Max() + 1, From = from.Id, To = to.Id, Amount = r.Amount.Value, Date = date, Memo = r.Memo,
                Frequency = frequency.ToString(), Thru = Server.Get<DateTime?>(s, "Thru"), Occurrences = Server.Get<int?>(s, "MaxOccurrences"),
            };
            c.Transfers.Add(t);
            var done = date <= DateTime.Today ? Process(c, t) : null;
            var response = new TransferSetupResponse { Schedule = Schedule(c, t), Occurrence = done == null ? null : Occurrence(c, done) };
            return Server.Write(Ok(response));
        }

        // Makes the transfer's due occurrence: money moves, the occurrence goes to the history, the schedule moves on or ends.
        public static Transfer Process(Customer c, Transfer t)
        {
            var from = c.Accounts.First(a => a.Id == t.From);
            var to = c.Accounts.First(a => a.Id == t.To);
            if (t.Amount > from.Available) { t.Status = "Error"; return null; }
            from.Balance -= t.Amount; from.Available -= t.Amount; to.Balance += t.Amount; to.Available += t.Amount;
            int id = c.Accounts.SelectMany(a => a.Transactions).Select(x => x.Id).DefaultIfEmpty().Max();
            from.Transactions.Add(new Transaction { Id = id + 1, Date = t.Date, Description = "Transfer to " + to.Name, Amount = -t.Amount });
            to.Transactions.Add(new Transaction { Id = id + 2, Date = t.Date, Description = "Transfer from " + from.Name, Amount = t.Amount });
            var done = new Transfer { Id = c.Transfers.Max(x => x.Id) + 1, From = t.From, To = t.To, Amount = t.Amount, Date = t.Date, Memo = t.Memo, Frequency = t.Frequency, Status = "Processed", Processed = 1 };
            c.Transfers.Add(done);
            t.Processed++;
            t.Date = Next(t.Date, t.Frequency);
            if (t.Frequency == "Once" || t.Processed >= t.Occurrences || t.Date > t.Thru) c.Transfers.Remove(t);
            return done;
        }

        public static DateTime Next(DateTime date, string frequency) => frequency switch
        {
            "Daily" => date.AddDays(1), "Weekly" => date.AddDays(7), "BiWeekly" => date.AddDays(14), "Monthly" => date.AddMonths(1), "Yearly" => date.AddYears(1), _ => date,
        };

        static IResult Search(Customer c, TransferSearchRequest r)
        {
            bool history = r?.State != null && (TaskOccurrenceState)r.State == TaskOccurrenceState.Processed;
            var found = c.Transfers.Where(t => (t.Status == "Processed") == history && (r?.From == null || t.Date >= r.From) && (r?.Thru == null || t.Date <= r.Thru))
                .OrderBy(t => history ? -t.Date.Ticks : t.Date.Ticks).Select(t => Server.Set(new TransferSearchResult(), "Schedule", Schedule(c, t), "Occurrence", Occurrence(c, t)));
            return Server.Write(Ok(Server.Set(new TransferSearchResponse(), "Transfers", new TransferSearchCollection(found))));
        }

        static IResult Detail(Customer c, string id)
        {
            var t = Find(c, id);
            if (t == null) return Refuse("The transfer was not found.");
            var future = new FutureTransferCollection();
            var day = t.Date;
            for (int i = t.Processed; t.Status == "Scheduled" && future.Count < 5 && !(i >= t.Occurrences) && !(day > t.Thru); i++, day = Next(day, t.Frequency))
            {
                future.Add(Server.Set(new FutureTransfer(), "Id", t.Id + "." + (i + 1), "Amount", t.Amount, "Memo", t.Memo, "ScheduledFor", day));
                if (t.Frequency == "Once") break;
            }
            var history = new TransferHistoryCollection(c.Transfers.Where(h => h.Status == "Processed" && h.From == t.From && h.To == t.To && h.Frequency == t.Frequency && h != t).Select(h => Occurrence(c, h)));
            return Server.Write(Ok(Server.Set(new TransferScheduleResponse(), "Schedule", Schedule(c, t), "Occurrence", Occurrence(c, t), "Future", future, "History", history)));
        }

        static IResult Update(Bank bank, Customer c, TransferUpdateRequest r)
        {
            var t = Find(c, r?.Id);
            if (t == null || t.Status != "Scheduled") return Refuse("The transfer was not found.");
            if (r.Amount != null && r.Amount <= 0) return Refuse("Enter an amount greater than zero.");
            if (r.ScheduledFor != null && (r.ScheduledFor.Value.Date < FirstOpenDay(bank, DateTime.Now) || !IsOpen(bank, r.ScheduledFor.Value.Date)))
                return Refuse("Transfers can be made on business days from " + FirstOpenDay(bank, DateTime.Now).ToString("MM/dd/yyyy") + ".");
            t.Amount = r.Amount ?? t.Amount;
            t.Date = r.ScheduledFor?.Date ?? t.Date;
            t.Memo = r.Memo ?? t.Memo;
            return Server.Write(Ok(new TransferUpdateResponse { Schedule = Schedule(c, t), Occurrence = Occurrence(c, t) }));
        }

        static IResult Cancel(Customer c, string id)
        {
            var t = Find(c, id);
            if (t == null || t.Status != "Scheduled") return Refuse("The transfer was not found.");
            c.Transfers.Remove(t);
            t.Status = "Cancelled";
            return Server.Write(Ok(Server.Set(new TransferCancelResponse(), "Schedule", Schedule(c, t), "Cancelled", Occurrence(c, t))));
        }

        static Transfer Find(Customer c, string id) => c.Transfers.FirstOrDefault(t => t.Id.ToString() == id);

        static TransferSchedule Schedule(Customer c, Transfer t) => Server.Set(new TransferSchedule
        {
            FromAccount = Reference(c.Accounts.First(a => a.Id == t.From)), ToAccount = Reference(c.Accounts.First(a => a.Id == t.To)),
        }, "Id", t.Id.ToString(), "Amount", t.Amount, "Memo", t.Memo, "From", t.Date, "Thru", t.Thru, "MaxOccurrences", t.Occurrences, "ProcessedOccurrences", t.Processed,
           "Frequency", new Enterprise.Enum<DateFrequency>(Enum.Parse<DateFrequency>(t.Frequency)),
           "State", new Enterprise.Enum<TaskScheduleState>(t.Status == "Cancelled" ? TaskScheduleState.Cancelled : t.Status == "Processed" ? TaskScheduleState.Completed : TaskScheduleState.Active));

        static TransferOccurrence Occurrence(Customer c, Transfer t) => Server.Set(new TransferOccurrence { ScheduledFor = t.Date,
            State = t.Status == "Processed" ? TaskOccurrenceState.Processed : t.Status == "Cancelled" ? TaskOccurrenceState.Cancelled : t.Status == "Error" ? TaskOccurrenceState.Error : TaskOccurrenceState.Scheduled },
            "Id", t.Id.ToString(), "Amount", t.Amount, "Memo", t.Memo);

        static BankAccountReference Reference(Account a) => Server.Set(new BankAccountReference(), "Reference", a.Id, "Nickname", a.Name, "Mask", a.Number.Substring(a.Number.Length - 4),
            "Balance", Server.Set(new AccountBalance(), "Current", a.Balance, "Posted", a.Balance, "Limit", a.Available, "AsOf", DateTime.Today));

        static T Ok<T>(T ack) where T : Ack { ack.Success = true; return ack; }

        // A refusal is an answer that did not succeed, with the reason for the user.
        static IResult Refuse(string message) => Server.Write(new Ack { Success = false, Message = message });

    }

    // The bank calendar's answer: the days open for transfers and today's cut-off (the app reads it with the same names).
    [Enterprise.Serialization.DataRoot("response")]
    public class CalendarResponse : Ack
    {
        [Enterprise.Serialization.DataProperty("calendar", Enterprise.Serialization.DataSetType.Always, Enterprise.Serialization.DataSetType.None)]
        public Core.Consumer.Calendar.Calendar Calendar { get; set; }
        [Enterprise.Serialization.DataAttribute("cut_off", Enterprise.Serialization.DataSetType.Always)]
        public DateTime? CutOff { get; set; }
    }
}
