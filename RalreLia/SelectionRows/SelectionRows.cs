// The other half of the selection rows (their parts, error line and bottom bar) and the small types they use.
using System;
using System.Linq;
using Bank.Online.Accounts;
using Bank.Online.Payments;
using Bank.Online.Security;
using RalreLia.Calendar.Views;
using RalreLia.SharedUIComponents.Controls;
using Xamarin.Forms;

namespace RalreLia.SharedUIComponents.Controls
{
    // A tap on a row; given the row, it listens on it.
    public class NavigateTap
    {
        public NavigateTap() { Recognizer.Tapped += (s, e) => Tapped?.Invoke(s, e); }
        public NavigateTap(View view) : this() { Attach(view); }
        public event EventHandler Tapped;
        public TapGestureRecognizer Recognizer { get; } = new TapGestureRecognizer();
        public void Attach(View view) => view.GestureRecognizers.Add(Recognizer);
    }

    // A radio mark with its label, at the end of a row.
    public class AccountRowRadio : StackLayout
    {
        public AccountRowRadio()
        {
            Orientation = StackOrientation.Horizontal;
            Children.Add(Label = new Entry { IsReadOnly = true });
            Children.Add(Radio = new Image { Source = "ico_RadioButton" });
        }

        public Entry Label { get; }
        public Image Radio { get; }
    }

    public static class NumberFormatter
    {
        public static string FormatCurrency(decimal value, bool forAccessibility = false) => value.ToString("C2", System.Globalization.CultureInfo.GetCultureInfo("en-US"));
    }

    public static class EntryExtensions
    {
        // Entries take one tap to edit (no platform double-tap zoom).
        public static void ReleaseDoubleTap(this Entry entry) { }
    }

    // The parts the selection rows share.
    static class SelectionRow
    {
        internal static void AddBottomBar(StackLayout row, View[] parts, Label error, NavigateTap navigate, bool show = true)
        {
            foreach (var part in parts.Where(p => p != null && !row.Children.Contains(p)).Reverse()) row.Children.Insert(0, part);
            row.Children.Add(error);
            row.Children.Add(new BoxView { HeightRequest = 1, Color = Color.Black, IsVisible = show });
            navigate?.Attach(row);
        }

        internal static void SetError(Label error, string text) { error.Text = text; error.IsVisible = true; }
        internal static void Clear(Label error) { error.Text = null; error.IsVisible = false; }
    }
}

namespace RalreLia.SelectionRows
{
    public static class SelectionRowContractExtensions
    {
        extension(BankAccount account)
        {
            public string MaskedAccountNumber => account.Mask;
            public string BankAccountDescription => account.Nickname;
            public string DepositDescription => account.Nickname;
            public decimal AvailableBalance => account.Balance?.Current ?? 0m;
        }

        extension(AccountSummaryResponse response)
        {
            public BankAccount BankAccount => response.Accounts?.FirstOrDefault();
        }

        extension(PayeeSearchResponse response)
        {
            public Payee Payee => response.Payees?.FirstOrDefault();
        }

        extension(Payee payee)
        {
            public string PayeeName => payee.Nickname ?? payee.Name;
        }
    }

    // An amount selector that keeps the amount in a view model.
    public class NumberSelectionCurrency : IAmountSelector
    {
        public interface IAmountModel
        {
            void SetAmount(decimal amount);
            decimal FormatAmount(string text);
        }

        public IAmountModel ViewModel { get; set; }
        public void OnCompleted() { }
    }

    public partial class AccountSelectionCell
    {
        readonly Label _account = new Label(), lblAccountName = new Label(), lblBalance = new Label(), _error = new Label { IsVisible = false };
        readonly Image accountIcon = new Image();
        readonly IAccountSelector _selector;
        readonly TransferDirection _transferDirection;
        readonly bool _billPayRestricted, _depositRestricted;
        NavigateTap _navigate;
        void AddBottomBar() => SelectionRow.AddBottomBar(this, new View[] { _account, accountIcon, lblAccountName, lblBalance }, _error, _navigate);
        void ClearEntry() => SelectionRow.Clear(_error);
        void SetEntryError(string error, string icon) => SelectionRow.SetError(_error, error);
    }

    public partial class DateSelectionCell
    {
        readonly Label _account = new Label(), _error = new Label { IsVisible = false };
        readonly IDateSelector _selector;
        readonly DatePicker _calendar = new DatePicker { IsVisible = false };
        Entry _date, _dateLabel;
        Image _deliveryDate, _radioButton;
        NavigateTap _entryNavigate;
        DateTime _selectedDate;
        public StackLayout CalendarSelectionCell { get; private set; }
        public DateTime SelectedDate => _selectedDate;
        void AddBottomBar(string icon, bool show) => SelectionRow.AddBottomBar(this, new View[] { _account }, _error, null, show);
        void ClearEntry() => SelectionRow.Clear(_error);
        void SetEntryError(string error, string icon) => SelectionRow.SetError(_error, error);
        void Unfocus(VisualElement element) => element.Unfocus();
        void OpenDatePicker() => _selector.SelectDate(this);
    }

    public partial class DateSelectionCell2
    {
        readonly Label _account = new Label(), _error = new Label { IsVisible = false };
        readonly IDateSelector _selector;
        Entry _date, _newDate, _dateLabel;
        Label _payDateError;
        Image _deliveryDate, _radioButton;
        NavigateTap _entryNavigate;
        DateSelection _dateSelection;
        DateTime _selectedDate;
        public StackLayout CalendarSelectionCell { get; private set; }
        void AddBottomBar() => SelectionRow.AddBottomBar(this, new View[] { _account }, _error, null);
        void ClearEntry() { SelectionRow.Clear(_error); _payDateError.Text = null; }
        void SetEntryError(string error, string icon) { SelectionRow.SetError(_error, error); _payDateError.Text = error; }
        void Unfocus(VisualElement element) => element.Unfocus();
    }

    public partial class FrequencySelectionCell
    {
        readonly Label _account = new Label(), _payDate = new Label(), _error = new Label { IsVisible = false };
        readonly IFrequencySelector _selector;
        NavigateTap _navigate;
        void AddBottomBar() => SelectionRow.AddBottomBar(this, new View[] { _account, _payDate }, _error, _navigate);
        void ClearEntry() => SelectionRow.Clear(_error);
        void SetEntryError(string error, string icon) => SelectionRow.SetError(_error, error);
    }

    public partial class MemoInputCell
    {
        readonly Label _account = new Label(), _error = new Label { IsVisible = false };
        readonly ITextSelector _selector;
        Entry _memo;
        NavigateTap _entryNavigate;
        void AddBottomBar() => SelectionRow.AddBottomBar(this, new View[] { _account }, _error, null);
    }

    public partial class NumberInputCell
    {
        readonly Label _account = new Label(), _error = new Label { IsVisible = false };
        readonly Entry _amount = new Entry { Keyboard = Keyboard.Numeric };
        readonly IAmountSelector _selector;
        StackLayout amountCell => this;
        NavigateTap _entryNavigate;
        void AddBottomBar() => SelectionRow.AddBottomBar(this, new View[] { _account, _amount }, _error, null);
        void ClearEntry() => SelectionRow.Clear(_error);
        void SetEntryError(string error, string icon) => SelectionRow.SetError(_error, error);
    }

    public partial class PayeeSelectionCell
    {
        readonly Label _account = new Label(), _error = new Label { IsVisible = false };
        readonly Image accountIcon = new Image { IsVisible = false };
        readonly IPayeeSelector _selector;
        NavigateTap _navigate;
        void AddBottomBar() => SelectionRow.AddBottomBar(this, new View[] { accountIcon, _account }, _error, _navigate);
        void ClearEntry() => SelectionRow.Clear(_error);
        void SetEntryError(string error, string icon) => SelectionRow.SetError(_error, error);
    }

    // The calendar a date row opens: the first day it allows, the bank's closed days, and the chosen date.
    public class DateSelection
    {
        public event DateSelectionPageDelegate DateSelected;

        public DateSelection(DateTime initialDate, DateTime minDate, Core.Consumer.Calendar.ICalendar calendar, string cutoffMessage)
        {
            Date = initialDate;
            MinDate = minDate;
            Calendar = calendar;
            CutoffMessage = cutoffMessage;
        }

        public DateTime Date { get; private set; }
        public DateTime MinDate { get; }
        public Core.Consumer.Calendar.ICalendar Calendar { get; }
        public string CutoffMessage { get; }
        public bool IsOverlayHidden { get; set; }
        public object Connection { get; set; }

        public void ApplyThemeColors(object theme) { }

        // A day the calendar allows: not before the first day, an eligible weekday and not a holiday.
        public bool Allows(DateTime date) => date.Date >= MinDate.Date && (Calendar?.EligibleWeekdays == null || Calendar.EligibleWeekdays.Contains(date.DayOfWeek)) && !(Calendar?.Holidays?.IsHoliday(date.Date) ?? false);

        public void SetDate(DateTime date)
        {
            bool allowed = Allows(date);
            if (allowed) Date = date.Date;
            DateSelected?.Invoke(this, new DateSelectionPageEventArgs { Date = allowed ? date.Date : (DateTime?)null });
        }
    }
}

namespace RalreLia.SelectionRows.Themes
{
    public static class BaseThemeAccessor
    {
        public static object Theme => null;
    }
}

namespace RalreLia
{
    public partial class App
    {
        // Whether the user asked for larger accessibility fonts.
        public static bool IsAccessibilityFontSize => false;
    }
}

namespace RalreLia.Services
{
    public partial class Api<TResponse>
    {
        // Raised when the answer arrives (rows that wait for one unsubscribe in their handler).
        public event ApiCallback<TResponse> ApiResponseReceived;
    }
}
