using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using Foundation.Http;
using Foundation.Serialization;
using Foundation.ServiceModel;
using Xunit;

namespace FoundationTests
{
    public class HttpTests
    {
        [DataObject("reply")]
        public class Reply : IErrorReport
        {
            [DataProperty("message")] public string Message { get; set; }
        }

        public class ReplyAnomaly : Reply, IAnomalyContainer { }

        // Answers one request on 127.0.0.1 with the given status and a JSON body echoing the request's headers.
        static (string address, Task<HttpListenerRequest> served) Serve(int status)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            var served = Task.Run(async () =>
            {
                var context = await listener.GetContextAsync();
                var body = System.Text.Encoding.UTF8.GetBytes("{\"message\":\"" + context.Request.Headers["X-Trace"] + " " + context.Request.AcceptTypes?[0] + "\"}");
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                await context.Response.OutputStream.WriteAsync(body, 0, body.Length);
                context.Response.Close();
                listener.Stop();
                return context.Request;
            });
            return ($"http://127.0.0.1:{port}/", served);
        }

        [Fact]
        public async Task ClientSendsItsHeadersAndReadsTheReply()
        {
            var (address, served) = Serve(200);
            var headers = new RestMessageHeaders { Accept = "application/json" };
            headers.SetValue("X-Trace", "t-1");
            using var client = new RestServiceClient { HttpClientSettings = new RestHttpClientSettings { BaseAddress = new System.Uri(address) }, HttpMessageHeaders = headers };

            var reply = await client.SendAsync<Reply>(HttpMethod.Get, "rest/ping");

            Assert.Equal("t-1 application/json", reply.Message);
            Assert.Equal("/rest/ping", (await served).Url.AbsolutePath);
        }

        [Fact]
        public async Task ErrorReplyBecomesTheAnomaly()
        {
            var (address, served) = Serve(404);
            using var client = new RestServiceClient { HttpClientSettings = new RestHttpClientSettings { BaseAddress = new System.Uri(address) } };

            var result = await HttpClientHelpers.AwaitHttpResponseAsync<Reply, ReplyAnomaly>(await client.SendAsync(HttpMethod.Get, "rest/missing"));

            var anomaly = Assert.IsType<ReplyAnomaly>(result);
            Assert.Equal(" ", ((Reply)((IAnomalyContainer)anomaly).ErrorInfo).Message);
            await served;
        }
    }
}
