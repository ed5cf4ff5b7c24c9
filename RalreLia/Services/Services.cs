// The missing half of the app's service layer (Api messages, clients, wire format, UI lock).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Enterprise.Serialization;
using Enterprise.ServiceModel;
using Xamarin.Forms;

namespace RalreLia.Services
{
    public delegate void ApiCallback<TResponse>(Api<TResponse> message, TResponse response) where TResponse : IAck, new();
    public delegate void ApiCoreCallback<TResponse, TAnomaly>(TResponse response) where TAnomaly : TResponse, IAck, new();
    public delegate void ApiCoreFailureCallback<TResponse, TAnomaly>(TResponse response) where TAnomaly : TResponse, IAck, new();

    // A page told when a message it started is over.
    public interface IApiFinalize<TResponse> where TResponse : IAck, new()
    {
        void OnApiFinalize(Api<TResponse> message, TResponse response);
    }

    internal static partial class ApiCommon
    {
        internal static void Initialize(Uri baseUri, TimeSpan timeout)
        {
            BaseUri = baseUri;
            _hostUri = new Uri(baseUri.GetLeftPart(UriPartial.Authority));
            DefaultTimeout = timeout;
            Synchronization = new ApiSyncContext();
            Reset();
        }
    }

    internal partial class ApiSyncContext
    {
        internal bool CanSend { get { lock (_syncRoot) return !(_blocking && _current != null); } }
        internal void Block() { lock (_syncRoot) _blocking = true; }
        internal void Unblock() { lock (_syncRoot) _blocking = false; }

        internal void NotifyBeginRequest(string loadingMessage, Page caller)
        {
            lock (_syncRoot) _current = Guid.NewGuid();
            if (caller?.BindingContext is ViewModels.ViewModelBase vmb) vmb.IsBusy = true;
        }

        internal void NotifyEndRequest(Page caller)
        {
            lock (_syncRoot) { _current = null; _blocking = false; }
        }

        internal void NotifyDetach() => Reset();
    }

    public abstract partial class ApiMessageBase<TResponse, TAnomaly>
    {
        protected abstract Task OnSuccessResponse(TResponse response);
    }

    public partial class ApiCore<TResponse, TAnomaly>
    {
        protected override bool OnBeforeSend() => ApiCommon.Synchronization.CanSend;
        protected override Task OnSuccessResponse(TResponse response) { ProcessSuccessResponse(response); return Task.CompletedTask; }
        protected override Task ProcessResponse(HttpStatusCode statusCode, TResponse response, Exception ex) { ProcessFailedResponse(statusCode, response, ex); return Task.CompletedTask; }

        protected override TResponse OnRequestError(Exception ex)
        {
            var anomaly = new TAnomaly { Message = ex.Message, HttpStatusCode = HttpStatusCode.RequestTimeout };
            ProcessFailedResponse(HttpStatusCode.RequestTimeout, anomaly, ex);
            return anomaly;
        }
    }

    public partial class Api<TResponse>
    {
        public enum CallContext { Login, ExpressLogin, CheckPasswordStatus, UpdateProduction }
        public enum CallResult { Success, ChallengeRequired, AccountLocked, NotDeterminedError }

        // The request sent (an argument of the body), kept for the callbacks.
        public dynamic RequestSent;
        public CallContext Context { get; set; }
        public CallResult Result { get; set; } = CallResult.NotDeterminedError;
        public bool BackOff { get; set; }
        public TResponse Response { get; private set; }

        internal static Api<TResponse> Create(Page caller, HttpMethod method, string location)
        {
            return new Api<TResponse> { Caller = caller, Method = method, Location = new Uri(location, UriKind.Relative), BaseUri = ApiCommon.BaseUri };
        }

        // True when no blocking request is in flight.
        public static Task<bool> ApiCanProceed() => Task.FromResult(ApiCommon.Synchronization.CanSend);

        protected override bool OnBeforeSend() => ApiCommon.Synchronization.CanSend;

        protected override Task OnSuccessResponse(TResponse response)
        {
            Response = response;
            Result = !(response is Enterprise.Security.Authentication.AuthenticationResponse ar) ? CallResult.Success
                : Enum.TryParse(ar.ResultCode, out CallResult r) ? r : CallResult.NotDeterminedError;
            _onSuccess?.Invoke(this, response);
            Finish(response);
            return Task.CompletedTask;
        }

        protected override Task ProcessResponse(HttpStatusCode statusCode, TResponse response, Exception ex)
        {
            Response = response;
            BackOff = statusCode == HttpStatusCode.RequestTimeout || statusCode == HttpStatusCode.ServiceUnavailable;
            switch (statusCode)
            {
                case HttpStatusCode.Unauthorized: ApiCommon.OnUnauthorized(this, response); break;
                case HttpStatusCode.RequestTimeout: ApiCommon.OnConnectionFault(this, response); break;
                case HttpStatusCode.ServiceUnavailable: ApiCommon.OnSystemMaintenance(this, response); break;
                case HttpStatusCode.InternalServerError: ApiCommon.OnFault(this, response); break;
                default: ApiCommon.OnBadRequest(this, response); break;
            }
            if (statusCode != HttpStatusCode.Unauthorized) Finish(response);
            else if (Caller is IApiFinalize<TResponse> page) page.OnApiFinalize(this, response);
            return Task.CompletedTask;
        }

        protected override TResponse OnRequestError(Exception ex)
        {
            var response = new TResponse { Message = ex.Message, HttpStatusCode = HttpStatusCode.RequestTimeout };
            ProcessResponse(HttpStatusCode.RequestTimeout, response, ex);
            return response;
        }

        // Tells the user what the answer says, titled.
        internal void DisplayAlert(string title)
        {
            ApiClientBase.Alert(title, Response?.Message);
        }

        // Ends the session this message belongs to.
        internal void Logout() => App.Instance?.LogoutAndRedirectToLogin();

        void Finish(TResponse response)
        {
            _onFinalize?.Invoke(this, response);
            if (Caller is IApiFinalize<TResponse> page) page.OnApiFinalize(this, response);
        }
    }

    abstract partial class ApiClientBase
    {
        // Operations whose clients name no URI: the client and the bank server agree on these.
        static readonly Dictionary<Type, string> Routes = new Dictionary<Type, string>
        {
            [typeof(Bank.Online.OnlineSummaryResponse)] = "rest/accounts/summary/",
            [typeof(Bank.Online.Accounts.AccountSummaryResponse)] = "rest/accounts/",
            [typeof(Bank.Online.Accounts.Statements.EStatementSummaryResponse)] = "rest/accounts/eStatements/summary",
            [typeof(Bank.Online.Accounts.Statements.EStatementSearchResponse)] = "rest/accounts/eStatements/search",
        };

        protected async Task<Api<T>> SendAsync<T>(object request, string controller, Action<Api<T>> setup, ApiCallback<T> process, ApiCallback<T> display,
            Action<HttpStatusCode?> failure, Action<Exception> error, object given) where T : IAck, new()
        {
            var message = Create<T>(HttpMethod.Post, controller, request);
            message.OnSuccess = (m, r) => { process?.Invoke(m, r); display?.Invoke(m, r); };
            message.OnGeneralFailure = (m, r) => failure?.Invoke(r.HttpStatusCode);
            setup?.Invoke(message);
            try
            {
                await message.Send();
            }
            catch (Exception ex)
            {
                error?.Invoke(ex);
            }
            return message;
        }

        protected Task<Api<T>> Get<T>(ApiCallback<T> success, bool showLoading = false, ApiCallback<T> finalize = null) where T : IAck, new()
            => Get(Routes[typeof(T)], success, showLoading, finalize);

        protected Task<Api<T>> Get<T>(string location, ApiCallback<T> success, bool showLoading = false, ApiCallback<T> finalize = null) where T : IAck, new()
            => Send(Create<T>(HttpMethod.Get, location, null), success, showLoading, finalize);

        protected Task<Api<T>> Post<T>(string location, object request, ApiCallback<T> success, bool showLoading = false) where T : IAck, new()
            => Send(Create<T>(HttpMethod.Post, location, request), success, showLoading, null);

        Api<T> Create<T>(HttpMethod method, string location, object request) where T : IAck, new()
        {
            var message = Api<T>.Create(Caller ?? Application.Current?.VisiblePage, method, location);
            message.RequestSent = request;
            if (request != null) message.Add(request.GetType().GetCustomAttribute<DataRootAttribute>()?.Name ?? "request", request);
            return message;
        }

        static async Task<Api<T>> Send<T>(Api<T> message, ApiCallback<T> success, bool showLoading, ApiCallback<T> finalize) where T : IAck, new()
        {
            message.ShowLoading = showLoading;
            message.OnSuccess = success;
            message.OnFinalize = finalize;
            await message.Send();
            return message;
        }

        protected void ShowMessage(HttpStatusCode status, string message) => Alert(status == HttpStatusCode.RequestTimeout ? ApiResource.ConnectionFaultTitle : ApiResource.BadRequestTitle, message);
        protected void ShowError(Exception exception, string message) => Alert(ApiResource.FaultTitle, message);
        protected void ShowError(string message) => Alert(ApiResource.FaultTitle, message);
        protected void ShowMessages<T>(Api<T> message, T response) where T : IAck, new() { if (!string.IsNullOrEmpty(response?.Message)) Alert(ApiResource.BadRequestTitle, response.Message); }

        internal static void Alert(string title, string message)
        {
            Device.BeginInvokeOnMainThread(() => (Application.Current.VisiblePage ?? Application.Current.MainPage)?.DisplayAlert(title, message, ApiResource.OK));
        }
    }

    // The wire format: the Core contracts through Enterprise's JSON serializer.
    public static class ApiJson
    {
        // A JSON object of named arguments, each written by the Enterprise serializer.
        public static string ToVerifiedJsonString(this Dictionary<string, object> arguments)
        {
            var output = new StringBuilder("{");
            foreach (var argument in arguments)
            {
                if (output.Length > 1) output.Append(',');
                output.Append(System.Text.Json.JsonSerializer.Serialize(argument.Key)).Append(':');
                if (argument.Value == null) output.Append("null");
                else if (argument.Value is string || argument.Value.GetType().IsPrimitive || argument.Value is Enum) output.Append(System.Text.Json.JsonSerializer.Serialize(argument.Value.ToString()));
                else new JsonTypeSerializer(argument.Value.GetType()).Serialize(argument.Value, output);
            }
            return output.Append('}').ToString();
        }

        public static T JsonToObject<T>(this string json) => JsonTypeDeserializer.Deserialize<T>(json);

        public static byte[] JsonDeserializeImage(this string json, List<Interfaces.IImageDeserializerHandler> handlers) => null;

        public static object JsonDeserializePdfStatement(this string json, List<Interfaces.IStatementPdfDeserializerHandler> handlers) => null;

        public static bool IsEmpty<T>(this IEnumerable<T> items) => !items.Any();
    }

    // Responses Api treats specially (security image / statement PDF); their features bring the content.
    public class AuthenticateResponse : Ack
    {
        public class Image { public byte[] ImageData { get; set; } }
        public class Question { public Image SecurityImage { get; set; } }
        public Question SecurityQuestion { get; set; }
        public Image SecurityImage { get; set; }
        public List<Question> SecurityQuestions { get; set; }
    }

    public class GetPdfStatementResponse : Ack
    {
        public object Results { get; set; }
    }
}

namespace RalreLia.Interfaces
{
    public interface IImageDeserializerHandler { }
    public interface IStatementPdfDeserializerHandler { }
}

namespace RalreLia.Services
{
    // The platform's log, resolved through DependencyService.
    public interface INativeLogger
    {
        void Info(string message);
    }
}
