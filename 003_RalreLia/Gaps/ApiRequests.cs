// Gap: the client calls by ApiMethod (Api<T>.Request(...).CallApi(method)) that several clients use; the same as issue 15's copy in Gaps/Deposits.cs.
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
        readonly bool showLoading;
        internal ApiRequest(ApiClientBase client, bool showLoading) { this.client = client; this.showLoading = showLoading; }

        public async Task<ApiResult<T>> CallApi(ApiMethod method, object argument = null)
            => new ApiResult<T> { Message = await client.Call<T>(method.Verb, method.Location, argument, showLoading) };
    }

    abstract partial class ApiClientBase
    {
        public sealed class ClientSettings { public string UserIdentityValue => Authentication.SecurityProvider.Username; }

        protected ClientSettings settings { get; } = new ClientSettings();

        protected string debugHandler(string operation, ApiMethod method) => operation + " " + method.Verb + " " + method.Location;

        internal Task<Api<T>> Call<T>(HttpMethod verb, string location, object argument, bool showLoading) where T : IAck, new()
            => verb == HttpMethod.Get ? Get<T>(location, null, showLoading) : Post<T>(location, argument, null, showLoading);

        protected Task parseResponse<T>(ApiResult<T> result, ApiCallback<T> success) where T : IAck, new()
        {
            success?.Invoke(result.Message, result.Message.Response);
            return Task.CompletedTask;
        }
    }
}
