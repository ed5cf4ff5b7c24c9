// Stand-in: the REST client's shared HttpClient, handler and send step, the response deserializer and error-report contract the first commit calls but does not write.
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Foundation.Serialization.Json;

namespace Foundation.Serialization
{
    public class DataSerializer
    {
        public static DataSerializer Default { get; } = new DataSerializer();

        public object Deserialize(Type type, Stream input) => JsonDeserializer.Deserialize(type, new JsonStream(input));
    }
}

namespace Foundation.ServiceModel
{
    public interface IErrorReport { }

    public interface IAnomalyContainer
    {
        static readonly ConditionalWeakTable<IAnomalyContainer, IErrorReport> _errors = new ConditionalWeakTable<IAnomalyContainer, IErrorReport>();

        IErrorReport ErrorInfo { get => _errors.TryGetValue(this, out var report) ? report : null; set => _errors.AddOrUpdate(this, value); }
    }
}

namespace Foundation.Http
{
    using Foundation.ServiceModel;

    public partial class RestHttpClientSettings
    {
        static TimeSpan __defaultTimeout = TimeSpan.FromSeconds(100);
        static TimeSpan? __defaultMaximumClientLifetime;
        TimeSpan? __timeout;
        TimeSpan? __maximumClientLifetime;

        public RestHttpClientSettings()
        {
            _syncRoot = new object();
            _handlerSettings = new RestMessageHandlerSettings();
        }

        // The client shared by every request of these settings, built on first use.
        public HttpClient GetClient()
        {
            lock (_syncRoot)
            {
                if (_client != null) return _client;
                var client = new HttpClient(_handlerSettings.CreateHandler(), true);
                SetupBaseAddress(client);
                SetupMaxBufferSize(client);
                SetupRequestTimeout(client);
                SetupDefaultRequestHeaders(client);
                return _client = client;
            }
        }
    }

    public partial class RestMessageHandlerSettings
    {
        public HttpClientHandler CreateHandler()
        {
            var handler = new HttpClientHandler();
            if (_allowAutoRedirect != null) handler.AllowAutoRedirect = _allowAutoRedirect.Value;
            if ((_transportSecurity ?? __transportSecurity) != default) handler.SslProtocols = _transportSecurity ?? __transportSecurity;
            if (_credentials != null) handler.Credentials = _credentials;
            if (_useDefaultCredentials != null) handler.UseDefaultCredentials = _useDefaultCredentials.Value;
            if (_preAuthenticate != null) handler.PreAuthenticate = _preAuthenticate.Value;
            if ((_proxy ?? __proxy) != null) handler.Proxy = _proxy ?? __proxy;
            if (_useProxy != null) handler.UseProxy = _useProxy.Value;
            if (_automaticDecompression != null) handler.AutomaticDecompression = _automaticDecompression.Value;
            if (_clientCertificateOptions != null) handler.ClientCertificateOptions = _clientCertificateOptions.Value;
            if (_maxAutomaticRedirections != null) handler.MaxAutomaticRedirections = _maxAutomaticRedirections.Value;
            return handler;
        }
    }

    public partial class RestServiceClient
    {
        // Sends a request with the client's headers (and a JSON body when given) and reads the JSON reply.
        public async Task<HttpResponseMessage> SendAsync(HttpMethod method, string uri, object body = null)
        {
            var client = (_httpClientSettings ??= new RestHttpClientSettings()).GetClient();
            var message = new HttpRequestMessage(method, uri);
            if (body != null) message.Content = new StringContent(JsonSerializer.Serialize(body), System.Text.Encoding.UTF8, "application/json");
            _headers?.ApplyTo(client, message);
            OnBeforeSend(client, message);
            var response = await client.SendAsync(message);
            OnBeforeDeserialize(response);
            return response;
        }

        public async Task<TResponse> SendAsync<TResponse>(HttpMethod method, string uri, object body = null) =>
            await HttpClientHelpers.AwaitHttpResponseAsync<TResponse>(await SendAsync(method, uri, body));
    }

    public partial class DiscoverableRestClient
    {
        protected virtual void OnInit() { }
    }
}
