// The client calls by ApiMethod (Api<T>.Request(...).CallApi(method)) that several clients use (DepositsClient's through Api<T>.Prepare).
using System.Net.Http;
using System.Threading.Tasks;
using Enterprise.ServiceModel;

namespace RalreLia.Services
{
    public sealed class ApiMethod
    {
        public ApiMethod(HttpMethod verb, string location) { Verb = verb; Location = location; }
        public HttpMethod Verb { get; }
        public string Location { get; }
        public string Url => Location;
        public HttpMethod HttpMethod => Verb;
    }

    public sealed class ApiResult<T> where T : IAck, new()
    {
        public Api<T> Message { get; set; }
        public bool IsSuccess => Message != null && Message.Response is Ack ack && ack.Success;
    }

    public static partial class ApiMethods { }

    public partial class Api<TResponse>
    {
        internal static ApiRequest<TResponse> Request(ApiClientBase client, string handler, bool authenticated, bool showLoading) => new ApiRequest<TResponse>(client, showLoading);
    }

    public sealed class ApiRequest<T> where T : IAck, new()
    {
        readonly ApiClientBase client;
        readonly bool showLoading, showRefusals;
        internal ApiRequest(ApiClientBase client, bool showLoading, bool showRefusals = false) { this.client = client; this.showLoading = showLoading; this.showRefusals = showRefusals; }

        // Sends the call; a body argument goes in a POST, paging in the query of a GET.
        public async Task<ApiResult<T>> CallApi(ApiMethod method, object argument = null)
        {
            string location = method.Location;
            if (argument is ResponsePaging p)
            {
                location += (location.Contains('?') ? "&" : "?") + "offset=" + (p.Offset ?? 0) + (p.Max == null ? "" : "&max=" + p.Max);
                argument = null;
            }
            return new ApiResult<T> { Message = await client.Call<T>(method.Verb, location, argument, showLoading, showRefusals) };
        }
    }

    abstract partial class ApiClientBase
    {
        public sealed class ClientSettings { public string UserIdentityValue => Authentication.SecurityProvider.Username; }

        protected ClientSettings settings { get; } = new ClientSettings();

        protected string debugHandler(string operation, ApiMethod method) => operation + " " + method.Verb + " " + method.Location;

        internal Task<Api<T>> Call<T>(HttpMethod verb, string location, object argument, bool showLoading, bool showRefusals = false) where T : IAck, new()
        {
            ApiCallback<T> refused = showRefusals ? (m, r) => { if (r is Ack { Success: false }) ShowMessages(m, r); } : null;
            return verb == HttpMethod.Get ? Get<T>(location, refused, showLoading) : Post<T>(location, argument, refused, showLoading);
        }

        protected Task parseResponse<T>(ApiResult<T> result, ApiCallback<T> success) where T : IAck, new()
        {
            success?.Invoke(result.Message, result.Message.Response);
            return Task.CompletedTask;
        }
    }
}
