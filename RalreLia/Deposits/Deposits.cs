// What the mobile deposit pages, client and camera helper use that nobody declares (this version's contract members, the API helpers, dialogs and controls).
using System;
using System.Collections;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Bank.Online.Accounts;
using Enterprise.Serialization;
using Enterprise.ServiceModel;
using RalreLia.Controls;
using RalreLia.Services;
using ResponsePaging = Enterprise.ServiceModel.ResponsePaging;
using Xamarin.Forms;

namespace RalreLia.Services.Enums
{
    // The deposit service's message types.
    public static class Messages
    {
        public const string DepositDetails = "DepositDetails";
    }
}

namespace RalreLia.Services.Watermark
{
    public static class ImageWatermarking
    {
        // The copy of a check image that is shared; no drawing library is in the build, so the image goes unchanged.
        public static byte[] Watermark(byte[] image, int opacity) => image;
    }
}

namespace RalreLia.Resources.StringResources
{
    // The labels the deposit pages show.
    public static class Labels
    {
        public static string OK => ApiResource.OK;
        public static string Continue => "Continue";
        public static string Cancel => "Cancel";
        public static string Close => "Accept";
        public static string CheckComplete => DepositsResources.DepositReceived;
        public static string DepositAst => DepositsResources.MobileDeposit;
        public static string TransStatus => DepositsResources.Status + ": {0}";
        public static string noblank => DepositsResources.DepositStatusCodeNew;
        public static string DepositSucc => DepositsResources.DepositSubmitted;
        public static string CannotSendFileText => DepositsResources.CheckImagesTitle;
        public static string CannotSendFileSubject => DepositsResources.DepositDetailTitle;
    }
}

namespace RalreLia.Helpers.Camera
{
    public enum CameraCaptureError { NoErrors, UnknownError }

    public class CameraResult : EventArgs
    {
        public CameraResult(string path, CameraCaptureError error) { ResultFilePath = path; Error = error; }
        public string ResultFilePath { get; }
        public CameraCaptureError Error { get; }
        public byte[] ResultFileData => ResultFilePath == null ? null : File.ReadAllBytes(ResultFilePath);
    }

    public interface ICameraProvider
    {
        Task<CameraResult> TakePhotoAsync();
    }
}

namespace RalreLia.Helpers
{
    public partial class CameraHelper
    {
        // Takes a picture with the device camera; ImageCaptured reports its file.
        public Task Capture() => TakeCameraPhoto();
    }
}

namespace RalreLia.Controls
{
    // A button that ignores taps while the task it waits on runs.
    public class BlockingButton : Button
    {
        public BlockingButton() { Clicked += (s, e) => { if (TaskToBlockUntilCompleted?.IsCompleted != false) BlockingClicked?.Invoke(s, e); }; }
        public event EventHandler<EventArgs> BlockingClicked;
        public Task TaskToBlockUntilCompleted { get; set; }
    }

    // A frame raising TappedEvent when tapped.
    public class TappableFrame : Frame
    {
        public TappableFrame()
        {
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) => TappedEvent?.Invoke(this, e);
            GestureRecognizers.Add(tap);
        }
        public event EventHandler TappedEvent;
    }

    public class HeaderLabel : Label
    {
        public Color Color { get => TextColor; set => TextColor = value; }
    }

    // A check box shown as a button: SelectedValues is "true" when checked.
    public class ValueCheckBox : Button
    {
        string label;
        public ValueCheckBox() { Clicked += (s, e) => { IsChecked = !IsChecked; Label = label; }; }
        public bool IsChecked { get; set; }
        public string Label { get => label; set { label = value; Text = (IsChecked ? "[x] " : "[ ] ") + value; } }
        public string SelectedValues => IsChecked ? "true" : "false";
    }

    public class ItemsListView : ListView
    {
        public IEnumerable DataSource { get => ItemsSource; set => ItemsSource = value; }
        public void NotifyDataSourceChanged() { var items = ItemsSource; ItemsSource = null; ItemsSource = items; }
    }

    // A two-button dialog (left = accept, right = cancel) shown as the page's alert.
    public partial class SytadorDialog
    {
        readonly string title, message, left, right;
        public SytadorDialog(string title, string message, string left, string right, bool markdown) { this.title = title; this.message = message; this.left = left; this.right = right; }
        public event Func<object, EventArgs, Task> OnActionLeftAsync;
        public event Func<object, EventArgs, Task> OnActionRightAsync;

        public async Task PopupTask()
        {
            var page = Application.Current.VisiblePage ?? Application.Current.MainPage;
            bool accepted = string.IsNullOrEmpty(right) ? await page.DisplayAlert(title, message, left, null).ContinueWith(t => true) : await page.DisplayAlert(title, message, left, right);
            var handler = accepted ? OnActionLeftAsync : OnActionRightAsync;
            if (handler != null) await handler(this, EventArgs.Empty);
        }

        public Task DismissPopupTask() => Task.CompletedTask;
    }
}

namespace RalreLia.Services
{
    public interface IApiGeneralError<TResponse> where TResponse : IAck, new()
    {
        void OnApiGeneralError(Api<TResponse> message, TResponse response);
    }

    // The deposit service's URIs (shared with the bank server).
    public static class URIBuilder
    {
        public static string GetBaseUri() => "rest/deposits/";
        public static string GetDepositsUri() => "rest/deposits/deposit";
        public static string GetTermsUri() => "rest/deposits/terms";
        public static string GetSetupUri() => "rest/deposits/setup";
    }

    // Posts a request to a URI and hands the answer to the callback (failures are shown as the API shows them).
    public static class API
    {
        public static bool isBusy;

        public static Task GetAsync<T>(object request, string uri, ApiCallback<T> callback) where T : IAck, new()
            => new Client().Call(request, uri, callback);

        public static Task GetAsync_NoError<T>(object request, string uri, Action done) where T : IAck, new()
            => new Client().Call<T>(request, uri, (m, r) => done(), true);

        public static void ClearApiGeneralError(Page page) => isBusy = false;

        sealed class Client : ApiClientBase
        {
            public Client() : base(Application.Current?.VisiblePage) { }

            public async Task Call<T>(object request, string uri, ApiCallback<T> callback, bool quiet = false) where T : IAck, new()
            {
                try { await Post<T>(uri, request, (m, r) => { if (r is Ack { Success: false }) ShowMessages(m, r); else callback(m, r); }, !quiet); }
                finally { isBusy = false; }
            }
        }
    }

    public static partial class ApiMethods
    {
        public static ApiMethod GetMyProfile(string user) => new ApiMethod(HttpMethod.Get, URIBuilder.GetBaseUri());
        public static ApiMethod DepositTerms(string user) => new ApiMethod(HttpMethod.Post, URIBuilder.GetTermsUri());
        public static ApiMethod DepositMostRecent(string user) => new ApiMethod(HttpMethod.Get, "rest/deposits/history");
        public static ApiMethod DepositHistory(string user, string filters) => new ApiMethod(HttpMethod.Get, "rest/deposits/history" + (string.IsNullOrEmpty(filters) ? "" : "?status=" + Uri.EscapeDataString(filters)));
        public static ApiMethod DepositHistoryWithId(string user, string id) => new ApiMethod(HttpMethod.Get, "rest/deposits/history/" + Uri.EscapeDataString(id));
        public static ApiMethod DepositHistoryWithIdDates(string user, string id) => new ApiMethod(HttpMethod.Get, "rest/deposits/history/" + Uri.EscapeDataString(id));
    }

    public partial class Api<TResponse>
    {
        // DepositsClient's calls: a refusal the server explains is shown to the user.
        internal static ApiRequest<TResponse> Prepare(ApiClientBase client, string handler, bool authenticated, bool showLoading) => new ApiRequest<TResponse>(client, showLoading, true);
    }
}

namespace RalreLia.Deposits
{
    public delegate void DepositsTermsAcceptedEventHandler(object sender, DepositsTermsAcceptedEventArg e);

    // This version's deposit request: the Core request plus the deposit id and message type; amount, account and check number are the contract's amount, account and memo.
    [DataRoot("request")]
    public class DepositRequest : Bank.Online.Deposits.DepositRequest
    {
        [DataAttribute("id", DataSetType.Common)]
        public long? DepositID { get; set; }
        [DataAttribute("message_type", DataSetType.Common)]
        public string MessageType { get; set; }
        public decimal? DepositAmount { get => Amount; set => Amount = value; }
        public int? DepositAccountNbr { get => Account; set => Account = value; }
        public string CheckNbr { get => Memo; set => Memo = value; }
        public BankAccountReference SelectedAccount { get; set; }
    }

    [DataRoot("request")]
    public class DepositProfileRequest { }

    // This version's deposit answer: the deposit's id and its check images as bytes.
    [DataRoot("response")]
    public class DepositResponse : Bank.Online.Deposits.DepositResponse
    {
        public long DepositID => long.TryParse(Deposit?.Id, out long id) ? id : 0;
        public byte[] FrontFileBytes => FrontImage?.Data == null ? null : Convert.FromBase64String(FrontImage.Data);
        public byte[] BackFileBytes => BackImage?.Data == null ? null : Convert.FromBase64String(BackImage.Data);
    }

    // This version's deposit profile: terms, limits and the accounts deposits may go to.
    [DataRoot("response")]
    public class DepositProfileResponse : Bank.Online.Deposits.DepositProfileResponse
    {
        [DataProperty("result", DataSetType.Common, DataSetType.Default)]
        public DepositProfileResult DepositProfileResult { get; set; }
    }

    [DataRoot("result")]
    public class DepositProfileResult
    {
        [DataAttribute("terms_acceptance_indicator", DataSetType.Common)]
        public string TermsAcceptanceIndicator { get; set; }
        [DataProperty("terms_and_conditions", DataSetType.Common, DataSetType.Default)]
        public string TermsAndConditions { get; set; }
        [DataProperty("deposit_limit_desc", DataSetType.Common, DataSetType.Default)]
        public string DepositLimitDesc { get; set; }
        [DataAttribute("per_item_limit", DataSetType.Common)]
        public decimal? PerItemLimit { get; set; }
        [DataAttribute("daily_limit", DataSetType.Common)]
        public decimal? DailyLimit { get; set; }
        [DataProperty("accounts", DataSetType.Common, DataSetType.Default)]
        public BankAccountReferenceCollection Accounts { get; set; }
    }

    [DataRoot("criteria")]
    public class DepositSearchCriteria : Bank.Online.Deposits.DepositSearchCriteria
    {
        public string Filters { get; set; }
    }

    // A row of the account list on the verify page.
    public class AccountVerify
    {
        public string Label { get; set; }
        public string Value { get; set; }
    }

    public static class DepositAccountExtensions
    {
        extension(BankAccountReference a)
        {
            public bool IsCreditCard => false;
        }
    }

    public partial class DepositsVerifyModalPage
    {
        bool HasCheckbox { get; set; }
        byte[] DepoFrontTiff, DepoBackTiff;

        void SetTexts()
        {
            Toolbar.Text = RalreLia.Resources.StringResources.Labels.Cancel;
            HeaderTitle.Text = DepositsResources.ReviewDeposit;
            AmountLabel.Text = DepositsResources.AmountNoSign + ": " + deposit.DepositAmount?.ToString("C2", System.Globalization.CultureInfo.GetCultureInfo("en-US"));
            AccountLabel.Text = DepositsResources.DepositTo + ": " + deposit.SelectedAccount?.Nickname;
            ZOSWCheckbox.Label = DepositsResources.AgreeVerbiage;
            GreenLabel.Text = DepositsResources.DepositsReviewNotice;
            ProgressLabel.Text = DepositsResources.DepositsNotice;
            NextButton.Text = DepositsResources.DepositsButtonText;
            AnotherButton.Text = DepositsResources.MakeAnotherDeposit;
        }
    }

    public partial class DepositsTerms
    {
        void SetTexts()
        {
            TermsTitle.Text = DepositsResources.TermsTitle;
            TermsText.Text = DepositsResources.Terms;
            Next.Text = DepositsResources.Agree;
        }
    }

    public partial class DepositsViewCheckDetailsPage
    {
        void CheckUnavailable()
        {
            ViewCheckImageView.IsVisible = BackViewCheckImageView.IsVisible = false;
            UnavailableLabel.Text = DepositsResources.DepositsLoadFailed;
            UnavailableLabel.IsVisible = true;
        }
    }
}
