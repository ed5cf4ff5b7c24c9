// What the transfer client, its cells and models call that nobody declares (service names, markers, cache, call helper).
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using Bank.Online.Transfer;
using RalreLia.Services;
using Xamarin.Forms;

namespace RalreLia.Transfers
{
    // The transfer service's operations (shared with the bank server) and its retry policy.
    internal static class TransferService
    {
        internal const int MaxRetry = 2;
        internal const int RetryAfterMilliseconds = 500;

        internal static class Actions
        {
            internal const string GetTransferSetupOptions = "rest/transfers/options";
            internal const string GetTransferSchedule = "rest/transfers/schedule";
            internal const string GetAccountTransferSchedule = "rest/transfers/account/schedule";
            internal const string SearchTransfer = "rest/transfers/search";
            internal const string SetupTransfer = "rest/transfers/setup";
            internal const string UpdateTransferSchedule = "rest/transfers/update";
            internal const string CancelTransferSchedule = "rest/transfers/cancel";
        }

        internal static class Cache
        {
            internal const string SetupOptions = "Transfers.SetupOptions";
            internal const string SetupTransfer = "Transfers.SetupTransfer";
        }
    }

    internal static class CoreService
    {
        internal static class Faults
        {
            internal const string ServerFault = "1.0.0.1";
            internal const string ServerDownFault = "1.0.0.2";
            internal const string RecordLockedFault = "1.0.0.9";
        }
    }
}

namespace RalreLia.Transfers
{
    // The service operation a client method calls.
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class SoapActionMarkerAttribute : Attribute
    {
        internal SoapActionMarkerAttribute(string action) { Action = action; }
        internal string Action { get; }
    }

    // The faults after which a call may be tried again.
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class TransientFaultRetryableAttribute : Attribute
    {
        internal TransientFaultRetryableAttribute(int maxRetry, int retryAfterMilliseconds, params string[] faults) { Faults = faults; }
        internal string[] Faults { get; }
    }
}

namespace RalreLia.Services
{
    // The session's cache of answers (cleared when the session ends).
    internal class Cache
    {
        internal static Cache Instance { get; } = new Cache();
        readonly ConcurrentDictionary<string, object> items = new ConcurrentDictionary<string, object>();
        internal void Set(string key, object value) => items[key] = value;
        internal T Get<T>(string key) => items.TryGetValue(key, out var v) && v is T t ? t : default;
        internal void Clear() => items.Clear();
    }

    public partial class Api<TResponse>
    {
        // Whether the answer goes into the session cache.
        public bool Cache { get; set; } = true;
    }

    abstract partial class ApiClientBase
    {
        // Posts the request (and any further named arguments) to the operation; process then display get an accepted answer, a refusal is shown.
        protected async Task CallAsync<T>(string action, object request, bool showLoading, ApiCallback<T> process, ApiCallback<T> display, params (string Name, object Value)[] more) where T : global::Enterprise.ServiceModel.IAck, new()
        {
            await SendAsync<T>(request, action, m =>
            {
                m.ShowLoading = showLoading;
                m.OnGeneralFailure = null;
                foreach (var (name, value) in more) if (value != null) m.Add(name, value);
            }, (m, r) => { if (r is global::Enterprise.ServiceModel.Ack { Success: false }) ShowMessages(m, r); else { process?.Invoke(m, r); display?.Invoke(m, r); } }, null, null, null, null);
        }
    }
}

namespace RalreLia.Calendar
{
    internal static class DefaultEndpoints
    {
        internal static string BaseApiUrl => ApiCommon.BaseUri?.ToString();
    }

    internal static class ApiModuleConstants
    {
        internal const string CalendarApi = "rest/calendar";
    }
}

namespace RalreLia.Services
{
    abstract partial class ApiClientBase
    {
        // A client of one module of the bank API (the module's operations are relative to the base address).
        protected ApiClientBase(string baseUrl, string module, Page caller) : this(caller) { Module = module; }
        internal string Module { get; }
    }
}

namespace RalreLia.Transfers
{
    public partial class TransfersDataTemplateSelector
    {
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
            => Select(item, transfersScheduledTemplate, transfersHistoryTemplate, noTransferScheduledTemplate, noTransferHistoryTemplate);

        // A scheduled row, a history row, or the empty row of either list.
        internal static DataTemplate Select(object item, DataTemplate scheduled, DataTemplate history, DataTemplate noScheduled, DataTemplate noHistory)
        {
            var t = item as UpcomingTransferModel;
            if (t == null || t.IsEmpty) return t != null && t.IsHistory ? noHistory : noScheduled;
            return t.IsHistory ? history : scheduled;
        }
    }
}

namespace RalreLia.Transfers.Views
{
    public partial class ScheduleTransferDataSelector
    {
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
            => TransfersDataTemplateSelector.Select(item, transfersScheduledTemplate, transfersHistoryTemplate, noTransferScheduledTemplate, noTransferHistoryTemplate);
    }
}

namespace RalreLia.Calendar.ViewModels
{
    public static class DateSelectionPageViewModelExtensions
    {
        extension(DateSelectionPageViewModel vm)
        {
            // Shows the month of the given date (the calendar follows the selected date).
            public System.Windows.Input.ICommand ChangeMonthCommand => new Command<DateTime>(d => vm.SelectedDate = d);
        }
    }
}

namespace RalreLia.Calendar.Views
{
    // The app's client settings the calendar reads.
    internal static class Settings
    {
        internal static class ClientSettings
        {
            internal static bool BillPayBlackoutCalendar => true;
        }
    }

    // The dates the bank's calendar does not allow (weekends and holidays), from the server's calendar.
    public static class BankingManager
    {
        public static System.Collections.Generic.List<DateTime> RestrictedDateList { get; set; }
    }
}

namespace RalreLia.Helpers
{
    public static class EntryLineExtensions
    {
        // The black underline under an entry.
        public static void AddBlackLine(this Entry entry) => entry.PlaceholderColor = Color.Black;
    }
}

namespace RalreLia.Transfers
{
    public static class TaskOccurrenceStateExtensions
    {
        extension(Bank.Online.Scheduling.TaskOccurrenceState state)
        {
            public string Value => state.ToString();
        }
    }
}

namespace RalreLia.Services
{
    abstract partial class ApiClientBase
    {
        // One operation of the client's module, for the calls written beside the client.
        internal Task Call<T>(string action, object request, ApiCallback<T> success) where T : global::Enterprise.ServiceModel.IAck, new()
            => CallAsync(action, request, true, null, success);
    }
}

namespace RalreLia.Calendar
{
    // The bank calendar's answer: the days open for transfers and today's cut-off.
    [global::Enterprise.Serialization.DataRoot("response")]
    public class CalendarResponse : global::Enterprise.ServiceModel.Ack
    {
        [global::Enterprise.Serialization.DataProperty("calendar", global::Enterprise.Serialization.DataSetType.Always, global::Enterprise.Serialization.DataSetType.None)]
        public global::Core.Consumer.Calendar.Calendar Calendar { get; set; }
        [global::Enterprise.Serialization.DataAttribute("cut_off", global::Enterprise.Serialization.DataSetType.Always)]
        public DateTime? CutOff { get; set; }
    }

    internal static class CalendarClientCalls
    {
        // Loads the bank calendar; the days it does not allow (weekends, holidays, before the first open day) become the calendar's blackout dates.
        internal static Task GetCalendar(this CalendarClient client, ApiCallback<CalendarResponse> success) => client.Call<CalendarResponse>(client.Module, null, (m, r) =>
        {
            var c = r.Calendar;
            var days = new System.Collections.Generic.List<DateTime>();
            for (var d = DateTime.Today; c?.From != null && d <= (c.Thru ?? c.From.Value); d = d.AddDays(1))
                if (d < c.From.Value || !c.EligibleWeekdays.Contains(d.DayOfWeek) || c.Holidays.IsHoliday(d)) days.Add(d);
            Views.BankingManager.RestrictedDateList = days;
            success?.Invoke(m, r);
        });
    }
}

namespace RalreLia.SharedUIComponents.Controls
{
    // A selection row that can show and clear an error.
    public interface IValidate
    {
        void ClearError();
        void SetError(string icon, string error);
    }
}

namespace RalreLia.Transfers
{
    public static class TransferSearchResultExtensions
    {
        // A found transfer as a row of the transfers list (the schedule's From is its next date, or the day it was made).
        public static UpcomingTransferModel ToUpcomingTransfer(this TransferSearchResult t, bool history) => new UpcomingTransferModel
        {
            Id = t.Schedule.Id, OccurranceId = t.Occurrence?.Id, Amount = t.Schedule.Amount, Memo = t.Schedule.Memo, IsHistory = history,
            TransferDate = t.Schedule.From ?? DateTime.Today, Thru = t.Schedule.Thru, Frequency = t.Schedule.Frequency, ProcessedOccurrences = t.Schedule.ProcessedOccurrences,
            FromAccountLabel = t.Schedule.FromAccount?.Nickname, ToAccountLabel = t.Schedule.ToAccount?.Nickname,
            Reoccurance = (Bank.Online.Scheduling.DateFrequency)t.Schedule.Frequency != Bank.Online.Scheduling.DateFrequency.Once,
        };
    }
}

namespace RalreLia.SelectionRows
{
    public partial class AccountSelectionCell
    {
        // The transfer options give account references: the row shows the same name and available balance.
        public void SetBankAccount(Bank.Online.Accounts.BankAccountReference account)
        {
            lblAccountName.Text = account.Nickname + " ..." + account.Mask;
            lblBalance.Text = RalreLia.SharedUIComponents.Controls.NumberFormatter.FormatCurrency(account.Balance?.Limit ?? account.Balance?.Current ?? 0m);
            ClearError();
        }
    }

    public partial class FrequencySelectionCell
    {
        // The chosen frequency, in place of the placeholder.
        public string Text { get => _payDate.Text; set => _payDate.Text = value; }
    }
}
