// What the bill pay files call that nobody declares: the client's calls (rest/payments/*, shared with the bank server), the rows' missing halves, the payment service.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bank.Online.Payments;
using Bank.Online.Scheduling;
using Enterprise.Serialization;
using RalreLia.Services;
using Xamarin.Forms;

namespace RalreLia.BillPay
{
    partial class BillPayClient
    {
        internal Task<Api<PaymentProfileResponse>> GetPaymentProfile(ApiCallback<PaymentProfileResponse> success) => Get("rest/payments/profile", Checked(success), true);
        // Accepting the bill pay terms enrols the customer.
        internal Task<Api<PaymentProfileResponse>> Enroll(ApiCallback<PaymentProfileResponse> success) => Post("rest/payments/enroll", null, Checked(success), true);
        internal Task<Api<PayeeSearchResponse>> LoadPayees(ApiCallback<PayeeSearchResponse> success) => Get("rest/payments/payees", Checked(success));
        internal Task<Api<PayeeSearchResponse>> AddPayee(PayeeAddRequest payee, ApiCallback<PayeeSearchResponse> success) => Post("rest/payments/payees/add", payee, Checked(success), true);
        internal Task<Api<PaymentSearchResponse>> LoadPayments(PaymentSearchRequest search, ApiCallback<PaymentSearchResponse> success) => Post("rest/payments/search", search, Checked(success));
        internal Task<Api<PaymentSetupOptionsResponse>> GetSetupOptions(ApiCallback<PaymentSetupOptionsResponse> success) => Get("rest/payments/options", Checked(success));
        internal Task<Api<PaymentSetupResponse>> SchedulePayment(PaymentSetupRequest setup, ApiCallback<PaymentSetupResponse> success) => Post("rest/payments/setup", setup, Checked(success), true);
        internal Task<Api<PaymentResponse>> LoadPayment(string id, ApiCallback<PaymentResponse> success) => Post("rest/payments/detail", new PaymentRequest { Id = id }, Checked(success), true);
        internal Task<Api<PaymentCancelResponse>> CancelPayment(PaymentCancelRequest cancel, ApiCallback<PaymentCancelResponse> success) => Post("rest/payments/cancel", cancel, success, true);
        // An answer the server refused is told to the user; the caller hears only of success.
        ApiCallback<T> Checked<T>(ApiCallback<T> success) where T : Enterprise.ServiceModel.Ack, new() => (m, r) => { if (r.Success) success?.Invoke(m, r); else ShowMessages(m, r); };
    }

    // A new payee as the add-payee dialog sends it (the payee contract's setters are the server's).
    [DataRoot("payee")]
    public class PayeeAddRequest
    {
        [DataAttribute("name", DataSetType.NonNil)] public string Name { get; set; }
        [DataAttribute("nickname", DataSetType.NonNil)] public string Nickname { get; set; }
        [DataAttribute("account_number", DataSetType.NonNil)] public string AccountNumber { get; set; }
    }

    // The payment rows BillPaymentsViewModel groups.
    public class PaymentSearchCollection : List<BillPaymentsModel>
    {
        public PaymentSearchCollection(IEnumerable<BillPaymentsModel> rows) : base(rows) { }
    }

    public partial class BillPaymentsModel
    {
        public string PaymentId => id;
        public string Payment { get; set; }
        public bool ScheduledPayment { get; set; }
        public string GroupingValue { get; set; }
        public string Text => GroupingValue == "ScheduledFooterMessage" ? "No Scheduled Payments" : GroupingValue != null ? "No History" : $"{Payment}  {amount.FormatToCurrency()}";
        public string Detail => GroupingValue != null ? null : (ScheduledPayment ? $"{paymentDate:MM/dd/yyyy}  from {fromAccountLabel}" : $"{paymentDate:MM/dd/yyyy}  {status}");

        // A row from the server's schedule and occurrence.
        public static BillPaymentsModel From(PaymentSearchResult result)
        {
            var s = result.Schedule;
            var o = result.Occurrence;
            var state = s.State?.Value ?? TaskScheduleState.Active;
            bool scheduled = state == TaskScheduleState.Active;
            var outcome = state == TaskScheduleState.Completed ? PaymentOutcomeType.Successful : state == TaskScheduleState.Suspended ? PaymentOutcomeType.Failed : PaymentOutcomeType.Pending;
            return new BillPaymentsModel
            {
                Id = s.Id, Payment = s.Payee?.NicknameOrName, Amount = s.Amount, PaymentDate = s.From ?? DateTime.MinValue, DeliverByDate = o?.DeliverBy ?? DateTime.MinValue,
                FromAccountLabel = s.FromAccount?.Nickname + " x" + s.FromAccount?.Mask, Memo = s.Memo, IsMemoAvailable = !string.IsNullOrEmpty(s.Memo), ScheduledPayment = scheduled, IsHistory = !scheduled,
                Status = scheduled ? "Scheduled" : state == TaskScheduleState.Completed ? "Paid" : state.ToString(), PaymentStatusType = outcome, IsSuccessful = outcome == PaymentOutcomeType.Successful,
                OccurranceId = o?.Id, OccurrenceNonce = o?.Nonce,
            };
        }
    }

    public partial class GroupedBillPaymentsModel
    {
        public GroupedBillPaymentsModel(string label) { groupHeaderLabel = label; }
        public string Header => groupHeaderLabel;
    }

    // The payment service the cancel dialog calls: one call, its answer raised to whoever listens.
    public class PaymentService
    {
        public static PaymentService Instance => new PaymentService();
        public event ApiCallback<PaymentCancelResponse> Message;
        public event ApiCallback<PaymentCancelResponse> OnApiGeneralError;

        public void Cancel(PaymentCancelRequest request)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                await new BillPayClient(Application.Current.VisiblePage).CancelPayment(request, (m, r) => (r.Success ? Message : OnApiGeneralError)?.Invoke(m, r));
            });
        }
    }

    public partial class BillPayCancelDialogPage
    {
        public BillPaymentsModel OnItemSelected { get; set; }
        public string Message { get => MessageText.Text; set => MessageText.Text = value; }
        void CloseDialog(int result) => CallDialogResult(result != 0);
    }

    public static class BillPayContractExtensions
    {
        extension(PaymentCancelResponse r)
        {
            public string PaymentId => r.Schedule?.Id;
            public object RequestContext => r.Cancelled?.Id;
            public string ResultStatus => r.Success ? "Success" : "Failure";
        }
    }

    // The view that shows the cancel dialog is busy.
    public class DialogBusyView : StackLayout
    {
        public static readonly BindableProperty IsBusyProperty = BindableProperty.Create(nameof(IsBusy), typeof(bool), typeof(DialogBusyView), false);
        public bool IsBusy { get => (bool)GetValue(IsBusyProperty); set => SetValue(IsBusyProperty, value); }
    }
}

namespace RalreLia.Services
{
    public partial class Api<TResponse>
    {
        public string ErrorMessage => Response?.Message;
    }

    public static class JsonUtility
    {
        public static string Serialize(object value) => value == null ? "null" : System.Text.Json.JsonSerializer.Serialize(value, value.GetType());
    }
}

namespace RalreLia.BillPay
{
    // The app's usage events (recorded in memory).
    public class Analytics
    {
        public static Analytics Instance { get; } = new Analytics();
        public List<string> Events { get; } = new List<string>();
        public void Track(string name, Dictionary<string, string> properties = null) => Events.Add(name);
    }
}

namespace RalreLia
{
    public partial class App
    {
        // The memo styles of a payment row (with a memo, without one).
        public Style OptimaDataBlackSmallText { get; } = new Style(typeof(Label)) { Setters = { new Setter { Property = Label.TextColorProperty, Value = Color.Black }, new Setter { Property = Label.FontSizeProperty, Value = 12.0 } } };
        // The empty-list cells' text style and padding.
        public Style OptimaHeaderMediumDataText { get; } = new Style(typeof(Label)) { Setters = { new Setter { Property = Label.TextColorProperty, Value = Color.Black }, new Setter { Property = Label.FontSizeProperty, Value = 16.0 } } };
        public static Thickness ButtonPadding { get; } = new Thickness(16, 8);
        public Style OptimaDataDeactivatedSmallText { get; } = new Style(typeof(Label)) { Setters = { new Setter { Property = Label.TextColorProperty, Value = Color.Gray }, new Setter { Property = Label.FontSizeProperty, Value = 12.0 } } };
    }
}
