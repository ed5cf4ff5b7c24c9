/*
 * Sends JSON requests over HTTP and routes each outcome either to optional per-request callbacks
 * or to default alert dialogs. A request object derived from ApiMessageBase collects arguments
 * with Add. Send then checks OnBeforeSend, encodes the arguments into the query string or a JSON
 * body, and sends them through a new HttpClient that shares the static cookie container in
 * ApiCommon. GetResponse turns the reply into either a parsed success object or a fresh TAnomaly
 * carrying the status code, and failures go to ProcessResponse. There, ApiCore picks one callback
 * per status code, while ApiCommon's helpers choose between specific, general and default handling
 * for Api messages and hold the shared sync context for blocking and loading.
 */
namespace RalreLia.Services
{
using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Threading.Tasks;
    using Enterprise.ServiceModel;
    using System.Net;
    using System.Net.Http;
using System.Linq;

    internal static partial class ApiCommon
    {
        /// <summary>
        /// Shared sync context: Send uses it to block or unblock and to begin and end the loading
        /// indicator, and the failure paths call NotifyDetach on it.
        /// </summary>
        static ApiSyncContext _synchronization;
        static Uri _baseUri;
        static Uri _hostUri;
        /// <summary>
        /// Cookie jar shared by every request. SendMessage hands the current instance to each new
        /// HttpClientHandler, so when Reset or CheckPersistentCookies swaps in a new container,
        /// only later requests see the replacement.
        /// </summary>
        static CookieContainer _cookies;
        static bool _authenticated;
        static string _userAgent;
        /// <summary>
        /// Used by SendMessage whenever a message leaves its own Timeout null.
        /// </summary>
        static TimeSpan _defaultTimeout;

        internal static ApiSyncContext Synchronization { [MethodImpl(MethodImplOptions.NoInlining)] private set { ApiCommon._synchronization = value; } [MethodImpl(MethodImplOptions.NoInlining)] get { return ApiCommon._synchronization; } }
        internal static Uri BaseUri { [MethodImpl(MethodImplOptions.NoInlining)] private set { ApiCommon._baseUri = value; } [MethodImpl(MethodImplOptions.NoInlining)] get { return ApiCommon._baseUri; } }
        private static Uri HostUri { [MethodImpl(MethodImplOptions.NoInlining)] get { return ApiCommon._hostUri; } }
        internal static CookieContainer Cookies { [MethodImpl(MethodImplOptions.NoInlining)] private set { ApiCommon._cookies = value; } [MethodImpl(MethodImplOptions.NoInlining)] get { return ApiCommon._cookies; } }
        internal static bool Authenticated { [MethodImpl(MethodImplOptions.NoInlining)] set { ApiCommon._authenticated = value; } }
        internal static string UserAgent { [MethodImpl(MethodImplOptions.NoInlining)] private set { ApiCommon._userAgent = value; } [MethodImpl(MethodImplOptions.NoInlining)] get { return ApiCommon._userAgent; } }
        internal static TimeSpan DefaultTimeout { [MethodImpl(MethodImplOptions.NoInlining)] private set { ApiCommon._defaultTimeout = value; } [MethodImpl(MethodImplOptions.NoInlining)] get { return ApiCommon._defaultTimeout; } }

        /// <summary>
        /// Logs out locally. The new empty container drops every stored cookie for all later
        /// requests, because SendMessage reads ApiCommon.Cookies at send time, and the app-wide
        /// account is cleared as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Reset()
        {
            ApiCommon.Authenticated = false;
            ApiCommon.Cookies = new CookieContainer();
            global::RalreLia.App.Account = null;
        }

        /// <summary>
        /// Rebuilds the cookie jar from the string saved under the "Cookies" key in the
        /// Xamarin.Forms application properties, read as Set-Cookie style text for the host URI in
        /// _hostUri.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CheckPersistentCookies()
        {
            ApiCommon.Cookies = new CookieContainer();
            // Any failure is swallowed and control falls through to the call after the catch. This
            // covers an absent key (the dictionary indexer throws), a stored value that is not a
            // string (the cast throws), or SetCookies rejecting the text.
            try
            {
                string data = (string)global::Xamarin.Forms.Application.Current.Properties["Cookies"];
                ApiCommon.Cookies.SetCookies(ApiCommon._hostUri, data);
                // Returning here means the fallback call below runs only after a failed restore.
                return;
            }
            catch
            {
            }

            // Fallback after a failed restore; it writes into the fresh container created at the
            // top, so no cookies from an earlier container remain.
            ApiCommon.Cookies.SetCookies(ApiCommon._hostUri, "");
        }

        /// <summary>
        /// Ends a request quietly: it detaches from the sync context, then runs the general-failure
        /// and finalize callbacks in that order, skipping any that are null. No alert is shown on
        /// this path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SilentResponse<TResponse>(Api<TResponse> message, TResponse response) where TResponse : IAck, new()
        {
            ApiCommon.Synchronization.NotifyDetach();
            message.OnGeneralFailure?.Invoke(message, response);
            message.OnFinalize?.Invoke(message, response);
        }

        /// <summary>
        /// Follows the same sequence as SilentResponse, but first strips the security question and
        /// image from an authentication response and clears the app account. Callbacks therefore
        /// receive a response without those security details.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OnUnauthorized<TResponse>(Api<TResponse> message, TResponse response) where TResponse : IAck, new()
        {
            if (response is AuthenticateResponse authenticateResponse)
            {
                authenticateResponse.SecurityQuestion = null;
                authenticateResponse.SecurityImage = null;
            }
            App.Account = null;

            ApiCommon.Synchronization.NotifyDetach();
            message.OnGeneralFailure?.Invoke(message, response);
            message.OnFinalize?.Invoke(message, response);
        }

        /// <summary>
        /// Same three steps as SilentResponse: detach, general failure, finalize.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoggedOut<TResponse>(Api<TResponse> message, TResponse response) where TResponse : IAck, new()
        {
            ApiCommon.Synchronization.NotifyDetach();
            message.OnGeneralFailure?.Invoke(message, response);
            message.OnFinalize?.Invoke(message, response);
        }

        /// <summary>
        /// Runs exactly one handler: the message's OnBadRequest if set, otherwise OnGeneralFailure,
        /// otherwise the default alerts in the private overload below. Finalize is not called here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OnBadRequest<TResponse>(Api<TResponse> message, TResponse response) where TResponse : global::Enterprise.ServiceModel.IAck, new()
        {
            if (message.OnBadRequest == null)
            {
                if (message.OnGeneralFailure == null)
                    ApiCommon.OnBadRequest(response);
                else
                    message.OnGeneralFailure(message, response);
            }
            else
            {
                message.OnBadRequest(message, response);
            }
        }

        /// <summary>
        /// Default bad-request alerts, chosen in order. A Message equal to MessageType.Unauthorized
        /// clears the account and shows the session-expired alert. Otherwise, a 500 status shows
        /// the maintenance alert when Message is SystemMaintenance and the generic text for
        /// anything else. Any other status shows the server's own Message if it has characters, or
        /// the generic text. DisplayAlert's task is not awaited, so this returns while the alert is
        /// still open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnBadRequest<TResponse>(TResponse response) where TResponse : global::Enterprise.ServiceModel.IAck, new()
        {
            if (response.Message == MessageType.Unauthorized)
            {
                App.Account = null;
                global::Xamarin.Forms.Application.Current.MainPage.DisplayAlert
                (
                    ApiResource.SessionExpiredTitle,
                    ApiResource.SessionExpiredBody,
                    ApiResource.OK
                );
            }
            else
            {
                // Only checked once the Unauthorized case is ruled out, so an Unauthorized message
                // on a 500 still shows the session-expired alert.
                if (response.HttpStatusCode == HttpStatusCode.InternalServerError)
                {
                    if (response.Message == MessageType.SystemMaintenance)
                    {
                        global::Xamarin.Forms.Application.Current.MainPage.DisplayAlert
                        (
                            ApiResource.MaintenanceTitle,
                            ApiResource.MaintenanceBody,
                            ApiResource.OK
                        );
                    }
                    else
                    {
                        global::Xamarin.Forms.Application.Current.MainPage.DisplayAlert(ApiResource.BadRequestTitle, ApiResource.BadRequestBody, ApiResource.OK);
                    }
                }
                else
                {
                    // With a null Message the lifted comparison is null > 0, which is false, so
                    // null and zero-length messages both take the generic-text branch.
                    if (response.Message?.Length > 0)
                        global::Xamarin.Forms.Application.Current.MainPage.DisplayAlert(ApiResource.BadRequestTitle, response.Message, ApiResource.OK);
                    else
                        global::Xamarin.Forms.Application.Current.MainPage.DisplayAlert(ApiResource.BadRequestTitle, ApiResource.BadRequestBody, ApiResource.OK);
                }
            }
        }

        /// <summary>
        /// Same one-handler choice as OnBadRequest: OnFault, otherwise OnGeneralFailure, otherwise
        /// the default fault alert.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OnFault<TResponse>(Api<TResponse> message, TResponse response) where TResponse : global::Enterprise.ServiceModel.IAck, new()
        {
            if (message.OnFault == null)
            {
                if (message.OnGeneralFailure == null)
                    ApiCommon.OnFault(response);
                else
                    message.OnGeneralFailure(message, response);
            }
            else
            {
                message.OnFault(message, response);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnFault<TResponse>(TResponse response) where TResponse : global::Enterprise.ServiceModel.IAck, new()
        {
            // Shows a fixed fault alert; the response content is not used.
            global::Xamarin.Forms.Application.Current.MainPage.DisplayAlert(ApiResource.FaultTitle, ApiResource.FaultBody, ApiResource.OK);
        }

        /// <summary>
        /// Unlike the bad-request and fault helpers, a set OnConnectionFault does not replace the
        /// general handler: both run, connection fault first. When neither callback is set, the
        /// connection-fault alert is shown instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OnConnectionFault<TResponse>(Api<TResponse> message, TResponse response) where TResponse : global::Enterprise.ServiceModel.IAck, new()
        {
            if (message.OnConnectionFault == null)
            {
                if (message.OnGeneralFailure == null)
                    global::Xamarin.Forms.Application.Current.MainPage.DisplayAlert(ApiResource.ConnectionFaultTitle, ApiResource.ConnectionFaultBody, ApiResource.OK);
                else
                    message.OnGeneralFailure(message, response);
            }
            else
            {
                message.OnConnectionFault(message, response);

                // Runs in addition to OnConnectionFault above, not instead of it.
                if (message.OnGeneralFailure != null)
                    message.OnGeneralFailure(message, response);
            }
        }

        /// <summary>
        /// Same pattern as OnConnectionFault: when set, the specific callback and then the general
        /// one both run, and the maintenance alert appears only when neither is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OnSystemMaintenance<TResponse>(Api<TResponse> message, TResponse response) where TResponse : global::Enterprise.ServiceModel.IAck, new()
        {
            if (message.OnSystemMaintenance == null)
            {
                if (message.OnGeneralFailure == null)
                    global::Xamarin.Forms.Application.Current.MainPage.DisplayAlert(ApiResource.MaintenanceTitle, ApiResource.MaintenanceBody, ApiResource.OK);
                else
                    message.OnGeneralFailure(message, response);
            }
            else
            {
                message.OnSystemMaintenance(message, response);

                if (message.OnGeneralFailure != null)
                    message.OnGeneralFailure(message, response);
            }
        }
    }

    public partial class ApiCore<TResponse, TAnomaly> : ApiMessageBase<TResponse, TAnomaly> where TAnomaly : TResponse, global::Enterprise.ServiceModel.IAck, new()
    {
        /// <summary>
        /// ApiCore callbacks take only the response, unlike Api's callbacks, which also receive the
        /// message. Each callback is optional, and a null one is skipped or replaced by the next
        /// fallback in ProcessFailedResponse.
        /// </summary>
        ApiCoreCallback<TResponse, TAnomaly> _onSuccess;
        ApiCoreFailureCallback<TResponse, TAnomaly> _onGeneralFailure;
        ApiCoreFailureCallback<TResponse, TAnomaly> _onBadRequest;
        ApiCoreFailureCallback<TResponse, TAnomaly> _onFault;
        ApiCoreFailureCallback<TResponse, TAnomaly> _onConnectionFault;
        ApiCoreFailureCallback<TResponse, TAnomaly> _onSystemMaintenance;
        ApiCoreFailureCallback<TResponse, TAnomaly> _onForbidden;
        ApiCoreFailureCallback<TResponse, TAnomaly> _onBlocked;
        ApiCoreCallback<TResponse, TAnomaly> _onDropped;
        ApiCoreCallback<TResponse, TAnomaly> _onFinalize;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ApiCore()
        {
        }

        internal ApiCoreCallback<TResponse, TAnomaly> OnSuccess { [MethodImpl(MethodImplOptions.NoInlining)] set { _onSuccess = value; } }
        internal ApiCoreFailureCallback<TResponse, TAnomaly> OnGeneralFailure { [MethodImpl(MethodImplOptions.NoInlining)] set { _onGeneralFailure = value; } }
        internal ApiCoreFailureCallback<TResponse, TAnomaly> OnBadRequest { [MethodImpl(MethodImplOptions.NoInlining)] set { _onBadRequest = value; } }
        internal ApiCoreFailureCallback<TResponse, TAnomaly> OnFault { [MethodImpl(MethodImplOptions.NoInlining)] set { _onFault = value; } }
        internal ApiCoreFailureCallback<TResponse, TAnomaly> OnConnectionFault { [MethodImpl(MethodImplOptions.NoInlining)] set { _onConnectionFault = value; } }
        internal ApiCoreFailureCallback<TResponse, TAnomaly> OnSystemMaintenance { [MethodImpl(MethodImplOptions.NoInlining)] set { _onSystemMaintenance = value; } }
        internal ApiCoreFailureCallback<TResponse, TAnomaly> OnForbidden { [MethodImpl(MethodImplOptions.NoInlining)] set { _onForbidden = value; } }
        internal ApiCoreFailureCallback<TResponse, TAnomaly> OnBlocked { [MethodImpl(MethodImplOptions.NoInlining)] set { _onBlocked = value; } }
        internal ApiCoreCallback<TResponse, TAnomaly> OnDropped { [MethodImpl(MethodImplOptions.NoInlining)] set { _onDropped = value; } }
        internal ApiCoreCallback<TResponse, TAnomaly> OnFinalize { [MethodImpl(MethodImplOptions.NoInlining)] set { _onFinalize = value; } }

        /// <summary>
        /// A dropped response runs OnDropped and then OnFinalize, each only if set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnDroppedResponse(TResponse response)
        {
            _onDropped?.Invoke(response);
            _onFinalize?.Invoke(response);
        }

        /// <summary>
        /// A blocked request reaches only OnBlocked. OnFinalize does not run, so cleanup placed in
        /// finalize is skipped when OnBeforeSend refuses a request.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnRequestBlocked(TResponse response)
        {
            _onBlocked?.Invoke(response);
        }

        /// <summary>
        /// Success path: OnSuccess, then OnFinalize, each only if set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ProcessSuccessResponse(TResponse response)
        {
            if (_onSuccess != null)
            {
                _onSuccess(response);
            }

            _onFinalize?.Invoke(response);
        }

        /// <summary>
        /// Chooses at most one failure callback per status code, falling back through a fixed
        /// chain, then runs OnFinalize once in every case. For example, a 500 reply with only
        /// OnFault set skips the unset maintenance and general handlers, calls OnFault, then
        /// OnFinalize. The ex argument is not read here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ProcessFailedResponse(HttpStatusCode statusCode, TResponse response, Exception ex)
        {
            // An OK status here means the body arrived but reported errors, so only the general
            // handler applies. The early return comes after OnFinalize, so finalize still runs
            // exactly once.
            if (statusCode == HttpStatusCode.OK)
            {
                if (_onGeneralFailure != null)
                {
                    _onGeneralFailure(response);
                }

                _onFinalize?.Invoke(response);
                return;
            }

            switch (statusCode)
            {
                // Timeout chain, in order: maintenance, general, connection fault, fault, then the
                // fault alert. Only the first handler that is set is called.
                case HttpStatusCode.RequestTimeout:
                    {
                        if (_onSystemMaintenance != null)
                        {
                            _onSystemMaintenance(response);
                        }
                        else
                        {
                            if (_onGeneralFailure != null)
                            {
                                _onGeneralFailure(response);
                            }
                            else
                            {
                                if (_onConnectionFault != null)
                                {
                                    _onConnectionFault(response);
                                }
                                else
                                {
                                    if (_onFault != null)
                                    {
                                        _onFault(response);
                                    }
                                    else
                                    {
                                        global::Xamarin.Forms.Application.Current.MainPage.DisplayAlert(ApiResource.FaultTitle, ApiResource.FaultBody, ApiResource.OK);
                                    }
                                }
                            }
                        }

                    }
                    break;

                // 401 chain: OnForbidden, then OnGeneralFailure. With neither set, the account is
                // cleared and the sync context detached without showing any alert.
                case HttpStatusCode.Unauthorized:
                    {
                        if (_onForbidden != null)
                        {
                            _onForbidden(response);
                        }
                        else
                        {
                            if (_onGeneralFailure != null)
                            {
                                _onGeneralFailure(response);
                            }
                            else
                            {
                                App.Account = null;
                                ApiCommon.Synchronization.NotifyDetach();
                            }
                        }
                    }
                    break;

                // 500 chain: maintenance, general, fault, then the fault alert. The
                // connection-fault handler is not part of this chain.
                case HttpStatusCode.InternalServerError:
                    {
                        if (_onSystemMaintenance != null)
                        {
                            _onSystemMaintenance(response);
                        }
                        else
                        {
                            if (_onGeneralFailure != null)
                            {
                                _onGeneralFailure(response);
                            }
                            else
                            {
                                if (_onFault != null)
                                {
                                    _onFault(response);
                                }
                                else
                                {
                                    global::Xamarin.Forms.Application.Current.MainPage.DisplayAlert(ApiResource.FaultTitle, ApiResource.FaultBody, ApiResource.OK);
                                }
                            }
                        }
                    }
                    break;

                case HttpStatusCode.BadRequest:
                // Every other status, such as 403 or 404, shares the bad-request chain:
                // OnBadRequest, general, fault, then the fault alert.
                default:
                    {
                        if (_onBadRequest != null)
                        {
                            _onBadRequest(response);
                        }
                        else
                        {
                            if (_onGeneralFailure != null)
                            {
                                _onGeneralFailure(response);
                            }
                            else
                            {
                                if (_onFault != null)
                                {
                                    _onFault(response);
                                }
                                else
                                {
                                    global::Xamarin.Forms.Application.Current.MainPage.DisplayAlert(ApiResource.FaultTitle, ApiResource.FaultBody, ApiResource.OK);
                                }
                            }
                        }
                    }
                    break;
            }

            // Reached after every switch case, so finalize always follows whichever handler ran,
            // or the alert.
            _onFinalize?.Invoke(response);
        }
    }

    public partial class Api<TResponse> : ApiMessageBase<TResponse, TResponse> where TResponse : global::Enterprise.ServiceModel.IAck, new()
    {
        /// <summary>
        /// Api callbacks receive the message itself plus the response. That is what lets
        /// ApiCommon's helpers take an Api&lt;TResponse&gt; and pass the same message back.
        /// </summary>
        ApiCallback<TResponse> _onSuccess;
        ApiCallback<TResponse> _onGeneralFailure;
        ApiCallback<TResponse> _onBadRequest;
        ApiCallback<TResponse> _onFault;
        ApiCallback<TResponse> _onConnectionFault;
        ApiCallback<TResponse> _onSystemMaintenance;
        ApiCallback<TResponse> _onForbidden;
        ApiCallback<TResponse> _onBlocked;
        ApiCallback<TResponse> _onDropped;
        ApiCallback<TResponse> _onFinalize;

        /// <summary>
        /// The constructor is private, so only code inside Api&lt;TResponse&gt; can create
        /// instances.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Api()
        {
        }

        /// <summary>
        /// The getters exist so ApiCommon can test each callback for null before choosing a
        /// fallback.
        /// </summary>
        internal ApiCallback<TResponse> OnSuccess { [MethodImpl(MethodImplOptions.NoInlining)] get { return _onSuccess; } [MethodImpl(MethodImplOptions.NoInlining)] set { _onSuccess = value; } }
        internal ApiCallback<TResponse> OnGeneralFailure { [MethodImpl(MethodImplOptions.NoInlining)] get { return _onGeneralFailure; } [MethodImpl(MethodImplOptions.NoInlining)] set { _onGeneralFailure = value; } }
        internal ApiCallback<TResponse> OnBadRequest { [MethodImpl(MethodImplOptions.NoInlining)] get { return _onBadRequest; } [MethodImpl(MethodImplOptions.NoInlining)] set { _onBadRequest = value; } }
        internal ApiCallback<TResponse> OnFault { [MethodImpl(MethodImplOptions.NoInlining)] get { return _onFault; } [MethodImpl(MethodImplOptions.NoInlining)] set { _onFault = value; } }
        internal ApiCallback<TResponse> OnConnectionFault { [MethodImpl(MethodImplOptions.NoInlining)] get { return _onConnectionFault; } [MethodImpl(MethodImplOptions.NoInlining)] set { _onConnectionFault = value; } }
        internal ApiCallback<TResponse> OnSystemMaintenance { [MethodImpl(MethodImplOptions.NoInlining)] get { return _onSystemMaintenance; } [MethodImpl(MethodImplOptions.NoInlining)] set { _onSystemMaintenance = value; } }
        internal ApiCallback<TResponse> OnForbidden { [MethodImpl(MethodImplOptions.NoInlining)] get { return _onForbidden; } [MethodImpl(MethodImplOptions.NoInlining)] set { _onForbidden = value; } }
        internal ApiCallback<TResponse> OnBlocked { [MethodImpl(MethodImplOptions.NoInlining)] get { return _onBlocked; } [MethodImpl(MethodImplOptions.NoInlining)] set { _onBlocked = value; } }
        internal ApiCallback<TResponse> OnDropped { [MethodImpl(MethodImplOptions.NoInlining)] get { return _onDropped; } [MethodImpl(MethodImplOptions.NoInlining)] set { _onDropped = value; } }
        internal ApiCallback<TResponse> OnFinalize { [MethodImpl(MethodImplOptions.NoInlining)] get { return _onFinalize; } [MethodImpl(MethodImplOptions.NoInlining)] set { _onFinalize = value; } }

        [MethodImpl(MethodImplOptions.NoInlining)]  
        protected override void OnDroppedResponse(TResponse response)
        {
            // Dropped path: OnDropped, then OnFinalize, each given this message.
            _onDropped?.Invoke(this, response);
            _onFinalize?.Invoke(this, response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnRequestBlocked(TResponse response)
        {
            // As in ApiCore, only OnBlocked runs for a blocked request; finalize is skipped.
            _onBlocked?.Invoke(this, response);
        }
    }

    public abstract partial class ApiMessageBase<TResponse, TAnomaly> where TAnomaly : TResponse, global::Enterprise.ServiceModel.IAck, new()
    {
        HttpMethod _method;
        Uri _location;
        /// <summary>
        /// Per-message base address. Send resolves Location against it; ApiCommon.BaseUri is not
        /// consulted there.
        /// </summary>
        Uri _baseUri;
        Dictionary<string, object> _arguments;
        /// <summary>
        /// Null means SendMessage uses ApiCommon.DefaultTimeout.
        /// </summary>
        TimeSpan? _timeout;
        bool _showLoading;
        bool _isBlocking;
        /// <summary>
        /// Background requests never show the loading indicator, and Send skips its extra
        /// communication-error processing for them.
        /// </summary>
        bool _isBackground;
        string _loadingMessage;
        /// <summary>
        /// Handlers passed to the image and PDF deserializers in GetResponse. Each list stays null
        /// until its first Add call.
        /// </summary>
        List<RalreLia.Interfaces.IImageDeserializerHandler> _imageDeserializersHandlers;
        List<RalreLia.Interfaces.IStatementPdfDeserializerHandler> _statementPdfDeserializersHandlers;

        /// <summary>
        /// Returning false stops Send before anything is sent and routes a blocked response to
        /// OnRequestBlocked instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract bool OnBeforeSend();

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract void OnDroppedResponse(TResponse response);

        /// <summary>
        /// Converts an exception thrown while sending, reading or handling the reply into a
        /// response object, which Send then treats like any other result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract TResponse OnRequestError(Exception ex);

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract void OnRequestBlocked(TResponse response);

        /// <summary>
        /// Receives the status code and anomaly for failed replies. Send also calls it with
        /// InternalServerError when a foreground response is flagged as a communication error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract Task ProcessResponse(HttpStatusCode statusCode, TResponse response, Exception ex);

        /// <summary>
        /// When set, loading notifications are tied to this page, and its view model's IsBusy is
        /// cleared once the reply is handled.
        /// </summary>
        public Xamarin.Forms.Page Caller { get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public HttpMethod Method { get { return _method; } [MethodImpl(MethodImplOptions.NoInlining)] set { _method = value; } }
        public Uri Location { get { return _location; } [MethodImpl(MethodImplOptions.NoInlining)] set { _location = value; } }
        public Uri BaseUri { get { return _baseUri; } [MethodImpl(MethodImplOptions.NoInlining)] set { _baseUri = value; } }
        public Dictionary<string, object> Arguments { get { return _arguments; } [MethodImpl(MethodImplOptions.NoInlining)] private set { _arguments = value; } }
        public TimeSpan? Timeout { get { return _timeout; } [MethodImpl(MethodImplOptions.NoInlining)] set { _timeout = value; } }
        public bool ShowLoading { get { return _showLoading; } [MethodImpl(MethodImplOptions.NoInlining)] set { _showLoading = value; } }
        public bool IsBlocking { get { return _isBlocking; } [MethodImpl(MethodImplOptions.NoInlining)] set { _isBlocking = value; } }
        public bool IsBackgroundRequest { get { return _isBackground; } [MethodImpl(MethodImplOptions.NoInlining)] set { _isBackground = value; } }
        public string LoadingMessage { get { return _loadingMessage; } [MethodImpl(MethodImplOptions.NoInlining)] set { _loadingMessage = value; } }
        public List<RalreLia.Interfaces.IImageDeserializerHandler> ImageDeserializersHandlers { get { return _imageDeserializersHandlers; } [MethodImpl(MethodImplOptions.NoInlining)] set { _imageDeserializersHandlers = value; } }
        public List<RalreLia.Interfaces.IStatementPdfDeserializerHandler> StatementPdfDeserializersHandlers { get { return _statementPdfDeserializersHandlers; } [MethodImpl(MethodImplOptions.NoInlining)] set { _statementPdfDeserializersHandlers = value; } }

        /// <summary>
        /// Creates the list on first use. The same handler can be added more than once and then
        /// appears in the list once per call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddImageDesiralzer(RalreLia.Interfaces.IImageDeserializerHandler handler)
        {
            if (_imageDeserializersHandlers == null)
                _imageDeserializersHandlers = new List<RalreLia.Interfaces.IImageDeserializerHandler>();

            _imageDeserializersHandlers.Add(handler);
        }
        /// <summary>
        /// Same lazy list creation as for image handlers, here for PDF statement handlers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddStatementPdfDesiralzer(RalreLia.Interfaces.IStatementPdfDeserializerHandler handler)
        {
            if (_statementPdfDeserializersHandlers == null)
                _statementPdfDeserializersHandlers = new List<RalreLia.Interfaces.IStatementPdfDeserializerHandler>();

            _statementPdfDeserializersHandlers.Add(handler);
        }

        /// <summary>
        /// Stores one request argument. A repeated name overwrites, so Add("id", 1) followed by
        /// Add("id", 2) sends only 2. If Add is never called, Send sends neither a query nor a
        /// body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Add<TValue>(string name, TValue value)
        {
            if (_arguments == null)
                _arguments = new Dictionary<string, object>();

            _arguments[name] = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ApiMessageBase()
        {
        }

        /// <summary>
        /// Runs one request end to end. Exceptions from sending, reading and the in-flight handlers
        /// are caught and become OnRequestError's response. Both the success and the error path
        /// reach the code after the using block, so the loading indicator is closed and the
        /// caller's IsBusy is reset either way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task Send()
        {
            if (!OnBeforeSend())
            {
                // App.CreateBlockedResponse<TAnomaly>() builds the response. On this path no HTTP
                // request is made, no loading indicator appears and IsBusy is not touched.
                OnRequestBlocked(App.CreateBlockedResponse<TAnomaly>());
                return;
            }

            TResponse response;
            // Uses the Uri(Uri, Uri) constructor: a relative Location is appended to BaseUri,
            // while an absolute Location replaces the base entirely.
            using (var message = new HttpRequestMessage(Method, new Uri(BaseUri, Location)))
            {
                if (_arguments != null)
                {
                    string contents = _arguments.ToVerifiedJsonString();

                    // For GET and HEAD, the whole argument JSON becomes the query string: it is
                    // turned into UTF-8 bytes, then Base64, then URL-encoded so that '+', '/' and
                    // '=' survive. Any query already on Location is replaced. Other methods send
                    // the JSON as a UTF-8 application/json body.
                    if (Method == HttpMethod.Get || Method == HttpMethod.Head)
                    {
                        UriBuilder urib = new UriBuilder(message.RequestUri);
                        urib.Query = WebUtility.UrlEncode(Convert.ToBase64String(Encoding.UTF8.GetBytes(contents)));
                        message.RequestUri = urib.Uri;
                    }
                    else
                    {
                        message.Content = new StringContent(contents, Encoding.UTF8, "application/json");
                    }
                }

                // The block state is set before every request, so a non-blocking request lifts a
                // block left by an earlier blocking one.
                if (IsBlocking)
                    ApiCommon.Synchronization.Block();
                else
                    ApiCommon.Synchronization.Unblock();

                // Background requests skip the loading indicator even when ShowLoading is true.
                // The end notification below uses the same condition, so each begin is paired with
                // an end.
                if (ShowLoading && !IsBackgroundRequest)
                    ApiCommon.Synchronization.NotifyBeginRequest(LoadingMessage, Caller);

                try
                {
                    // GetResponse runs its success and failure callbacks inside this try, so an
                    // exception thrown by one of them is also handed to OnRequestError. The reply
                    // message is disposed only after GetResponse has read it.
                    using (var httpMessage = await SendMessage(message))
                    {
                        response = await GetResponse(httpMessage);
                    }
                }
                catch (Exception ex)
                {
                    response = OnRequestError(ex);
                }
            }

            if (ShowLoading && !IsBackgroundRequest)
                ApiCommon.Synchronization.NotifyEndRequest(Caller);

            // Only clears the busy flag when the page's BindingContext is a ViewModelBase; other
            // binding contexts are left as they are.
            if (Caller != null)
            {
                if (Caller?.BindingContext is global::RalreLia.ViewModels.ViewModelBase vmb)
                    vmb.IsBusy = false;
            }

            // A foreground response flagged CommunicationError is processed again as a 500 with a
            // fresh HttpRequestException. This covers a 404 anomaly from GetResponse, or an
            // OnRequestError result that sets the flag, and it makes the 500 handler chain run
            // after any handling already done in GetResponse.
            if (!IsBackgroundRequest && response is IResponseMessage responseMessage && responseMessage.CommunicationError)
            {
                await ProcessResponse(HttpStatusCode.InternalServerError, response, new HttpRequestException());
            }
        }

        /// <summary>
        /// Turns an HTTP reply into a TResponse. Only a 200 whose body deserializes to an IAck
        /// without errors counts as success. Anything else, including a 200 that reports errors or
        /// deserializes to null, yields a new TAnomaly holding only the status code, and the parsed
        /// body is not passed on.
        /// </summary>
        private async Task<TResponse> GetResponse(HttpResponseMessage response)
        {
            if (response.StatusCode == HttpStatusCode.OK)
            {
                string contents = await response.Content.ReadAsStringAsync();

                var res = contents.JsonToObject<TResponse>();

                // A null deserialization result fails this pattern match and falls through to the
                // anomaly path.
                if (res is global::Enterprise.ServiceModel.IAck ack && !ack.HasErrors)
                {
                    if (res is AuthenticateResponse ar)
                    {
                        if (ar.SecurityImage != null)
                        {
                            // The image is deserialized from the full raw JSON text using the
                            // handlers registered with AddImageDesiralzer. A security image on the
                            // response itself takes precedence, and the per-question images are
                            // not filled in that case.
                            ar.SecurityImage.ImageData = contents.JsonDeserializeImage(_imageDeserializersHandlers);
                        }
                        else if ((!ar.SecurityQuestions?.IsEmpty()).GetValueOrDefault())
                        {
                            // Reached only when SecurityQuestions is non-null and non-empty: a
                            // null list makes the lifted negation null, which GetValueOrDefault
                            // turns into false. Each question that has an image gets the result of
                            // the same call on the whole body.
                            foreach (var item in ar.SecurityQuestions)
                            {
                                if (item.SecurityImage != null)
                                {
                                    item.SecurityImage.ImageData = contents.JsonDeserializeImage(_imageDeserializersHandlers);
                                }
                            }
                        }
                    }
                    else if (res is GetPdfStatementResponse gpsr)
                    {
                        // Results is replaced only if deserialization already filled it; a null
                        // Results stays null.
                        if (gpsr.Results != null)
                            gpsr.Results = contents.JsonDeserializePdfStatement(_statementPdfDeserializersHandlers);
                    }

                    if (response.Headers.TryGetValues("Set-Cookie", out var setCookies))
                        ApiCommon.Cookies.SetCookies(new Uri(response.RequestMessage.RequestUri.GetLeftPart(UriPartial.Authority)), setCookies.FirstOrDefault());

                    // The success handling finishes before the result returns to Send, while still
                    // inside Send's try block.
                    await OnSuccessResponse(res);
                    return res;
                }
            }

            // Relies on TAnomaly's new() constraint. For example, a 401 reply produces an anomaly
            // with HttpStatusCode 401 and passes it to ProcessResponse with that same status.
            TAnomaly anomaly = new TAnomaly();

            anomaly.HttpStatusCode = response.StatusCode;
            // Failure handling runs here, before the NotFound flag below is set, so handlers
            // called now see CommunicationError still at its constructed value.
            await ProcessResponse(response.StatusCode, anomaly, null);

            switch(response.StatusCode)
            {
                // A 404 is marked as a communication error after processing. For foreground
                // requests Send then calls ProcessResponse again with InternalServerError, so a
                // 404 goes through failure handling twice.
                case HttpStatusCode.NotFound:
                    {
                        anomaly.CommunicationError = true;
                    }
                    break;
            }

            return anomaly;
        }

        /// <summary>
        /// Each call builds and disposes its own HttpClient and handler, and the handler uses the
        /// shared ApiCommon.Cookies container so stored cookies go out with the request. SendAsync
        /// buffers the whole body by default, which keeps the reply readable after the client is
        /// disposed.
        /// </summary>
        async Task<HttpResponseMessage> SendMessage(HttpRequestMessage message)
        {
            // A per-message Timeout takes precedence over the default. When it expires, SendAsync
            // throws, and Send hands that exception to OnRequestError.
            using (var httpClient = new HttpClient(new HttpClientHandler { CookieContainer = ApiCommon.Cookies }) { Timeout = (_timeout == null ? ApiCommon.DefaultTimeout : _timeout.GetValueOrDefault()) })
            {
                return await httpClient.SendAsync(message);
            }
        }
    }

    /// <summary>
    /// Typed accessors for the localized alert text stored under RalreLia.Services.ApiResource in
    /// this assembly; every property read looks its key up again.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class ApiResource
    {
        /// <summary>
        /// Created on the first ResourceManager access and reused afterwards.
        /// </summary>
        static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// While null, GetString uses the current UI culture. Setting Culture overrides that for
        /// every property below.
        /// </summary>
        static global::System.Globalization.CultureInfo resourceCulture;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ApiResource()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Lazy creation: the manager is built only when a string is first read.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("RalreLia.Services.ApiResource", typeof(ApiResource).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { resourceCulture = value; }
        }

        /// <summary>
        /// Generic body for the bad-request alerts when the response carries no message of its own,
        /// or on a 500 that is not maintenance.
        /// </summary>
        public static string BadRequestBody
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("BadRequestBody", resourceCulture); }
        }

        public static string BadRequestTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("BadRequestTitle", resourceCulture); }
        }

        public static string Connecting
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Connecting", resourceCulture); }
        }

        /// <summary>
        /// Shown by OnConnectionFault when neither a connection-fault nor a general callback is
        /// set.
        /// </summary>
        public static string ConnectionFaultBody
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("ConnectionFaultBody", resourceCulture); }
        }

        public static string ConnectionFaultTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("ConnectionFaultTitle", resourceCulture); }
        }

        /// <summary>
        /// Default text at the end of every fault chain in ApiCore and in ApiCommon's default fault
        /// alert.
        /// </summary>
        public static string FaultBody
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("FaultBody", resourceCulture); }
        }

        public static string FaultTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("FaultTitle", resourceCulture); }
        }

        public static string Loading
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Loading", resourceCulture); }
        }

        /// <summary>
        /// Shown for SystemMaintenance on a 500 reply and by OnSystemMaintenance when no callback
        /// is set.
        /// </summary>
        public static string MaintenanceBody
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("MaintenanceBody", resourceCulture); }
        }

        public static string MaintenanceTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("MaintenanceTitle", resourceCulture); }
        }

        /// <summary>
        /// Button label used by every alert in this code.
        /// </summary>
        public static string OK
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("OK", resourceCulture); }
        }

        /// <summary>
        /// Shown when a bad request's Message equals MessageType.Unauthorized, right after the
        /// account is cleared.
        /// </summary>
        public static string SessionExpiredBody
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("SessionExpiredBody", resourceCulture); }
        }

        public static string SessionExpiredTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("SessionExpiredTitle", resourceCulture); }
        }
    }
}
