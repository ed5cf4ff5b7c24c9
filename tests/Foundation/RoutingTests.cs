using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using Foundation.Routing;
using Foundation.Routing.Documentation;
using Foundation.Serialization;
using Foundation.Serialization.Documentation;
using Foundation.Routing.Events;
using Foundation.Routing.Tables;
using Xunit;

namespace FoundationTests
{
    public class RoutingTests
    {
        [Api("api/accounts")]
        public class AccountsApi
        {
            public AccountsApi(IRouteEnvironment environment) => Environment = environment;
            public IRouteEnvironment Environment { get; }

            [ApiRead(Uri = "{id:numeric}")]
            public string Get(int id) => "account " + id;

            [ApiRead(Uri = "{id:numeric}/transactions/{count:range(1,50)}")]
            public Task<string> Transactions(int id, int count) => Task.FromResult(id + ":" + count);

            [ApiUpdate(Uri = "{id:numeric}/nickname/{name:alpha:length(2,8)}")]
            public string Rename(int id, string name) => id + "=" + name;

            [ApiDelete(Uri = "{code:regex(^[A-Z]{3}-\\d+$)}")]
            public string Close(string code) => "closed " + code;

            [Api("https://127.0.0.1:5443/secure/ping", Verb = "GET")]
            public string Ping() => "pong";

            [ApiRead(Uri = "statements"), SecureConnection]
            public string Statements() => "statements";

            [ApiCreate(Uri = "{id:numeric}/deposits")]
            public string Deposit(int id, decimal amount, string memo = "none") => id + "+" + amount + " " + memo;

            [ApiCreate(Uri = "{id:numeric}/transfers")]
            public Transfer Send(int id, Transfer transfer) => transfer;

            [ApiExecute(Uri = "fail")]
            public void Fail() => throw new InvalidOperationException("boom");
        }

        public class Recorder : IOnRouteStarting, IOnRouteDiscovered, IOnActionExecuting, IOnActionExecuted, IOnRenderExecuting, IOnRenderExecuted, IOnRouteException
        {
            public List<string> Calls = new List<string>();
            public void OnRouteStarting(IRouteEventContext c) => Calls.Add("starting");
            public void OnRouteDiscovered(IRouteEventContext c) => Calls.Add("discovered " + c.Behavior.Name);
            public void OnActionExecuting(IRouteEventContext c) => Calls.Add("executing");
            public void OnActionExecuted(IRouteEventContext c) => Calls.Add("executed");
            public void OnRenderExecuting(IRouteEventContext c) => Calls.Add("rendering " + c.Response.Content);
            public void OnRenderExecuted(IRouteEventContext c) => Calls.Add("rendered");
            public void OnRouteException(IRouteEventContext c) => Calls.Add("exception " + c.ExceptionRaised.Message);
        }

        public enum TransferKind { Internal = 1, External = 2 }

        [DataObject("transfer")]
        public class Transfer
        {
            [DataProperty("amount")] public decimal Amount { get; set; }
            [DataProperty("kind")] public TransferKind Kind { get; set; }
            [DataProperty("memos")] public List<string> Memos { get; set; }
        }

        public class Overloads
        {
            [ApiRead(Uri = "a")] public string Get() => "a";
            [ApiRead(Uri = "b/{id}")] public string Get(int id) => "b";
        }

        public class FormSource : IRequestContentSource
        {
            private readonly Dictionary<string, object> _values;
            public FormSource(Dictionary<string, object> values) => _values = values;
            public string Name => "form";
            public string ContentType => "application/x-www-form-urlencoded";
            public long? ContentLength => null;
            public System.IO.Stream GetContentStream() => null;
            public Task WriteToAsync(IRequestContentWriter writer) { writer.Merge(_values); return Task.CompletedTask; }
        }

        private static RouteProcessor Processor(Recorder recorder = null)
        {
            var environment = new RouteEnvironment { Events = new RouteEvents() };
            environment.Dependencies = new RouteEnvironmentDependencies(environment);
            if (recorder != null) environment.Events.Register(recorder);
            var table = new SchemeRouteTable(environment);
            environment.Routes = table;
            AttributeRouteRegistration.Default.RegisterRoutes(table.CreateRegistration(), typeof(AccountsApi));
            AttributeRouteRegistration.Default.RegisterRoutes(table.CreateRegistration(), typeof(ApiDocumentationService));
            return new RouteProcessor(environment);
        }

        [Theory]
        [InlineData("GET", "http://127.0.0.1:5080/api/accounts/42", "account 42")]
        [InlineData("GET", "http://127.0.0.1:5080/api/accounts/42/transactions/50", "42:50")]
        [InlineData("PUT", "http://127.0.0.1:5080/api/accounts/7/nickname/Savings", "7=Savings")]
        [InlineData("DELETE", "http://127.0.0.1:5080/api/accounts/CHK-1001", "closed CHK-1001")]
        [InlineData("GET", "https://127.0.0.1:5443/secure/ping", "pong")]
        [InlineData("GET", "https://127.0.0.1:5443/api/accounts/statements", "statements")]
        public async Task RequestResolvesToMethodWithBoundParameters(string verb, string uri, string expected)
        {
            var context = await Processor().ProcessAsync(new RouteRequest(verb, uri));
            Assert.Equal(RouteResponseOutcome.Completed, context.Response.Outcome);
            Assert.Equal(expected, context.Response.Content);
        }

        [Theory]
        [InlineData("GET", "http://127.0.0.1:5080/api/accounts/abc")]                   // numeric
        [InlineData("POST", "http://127.0.0.1:5080/api/accounts/42")]                   // verb
        [InlineData("GET", "http://127.0.0.1:5080/api/accounts/42/transactions/51")]    // range
        [InlineData("PUT", "http://127.0.0.1:5080/api/accounts/7/nickname/S4vings")]    // alpha
        [InlineData("PUT", "http://127.0.0.1:5080/api/accounts/7/nickname/Everyday1")]  // length
        [InlineData("DELETE", "http://127.0.0.1:5080/api/accounts/chk-1001")]           // regex
        [InlineData("GET", "http://127.0.0.1:5443/secure/ping")]                         // scheme
        [InlineData("GET", "https://127.0.0.1:5444/secure/ping")]                        // port
        [InlineData("GET", "http://127.0.0.1:5080/api/accounts/statements")]             // [SecureConnection]
        public async Task ConstraintsAndUriPartsRefuseNonMatchingRequests(string verb, string uri)
        {
            var context = await Processor().ProcessAsync(new RouteRequest(verb, uri));
            Assert.Equal(RouteResponseOutcome.NotFound, context.Response.Outcome);
            Assert.Null(context.Behavior);
        }

        [Fact]
        public async Task ContentParametersAreBoundAndRequiredOnesEnforced()
        {
            var processor = Processor();
            var content = new RequestContent(new RequestContentSourceCollection { new FormSource(new Dictionary<string, object> { ["amount"] = "12.50" }) });
            var context = await processor.ProcessAsync(new RouteRequest("POST", "http://127.0.0.1:5080/api/accounts/7/deposits", content));
            Assert.Equal("7+12.50 none", context.Response.Content);
            Assert.True(content.HasLoaded);

            var missing = await processor.ProcessAsync(new RouteRequest("POST", "http://127.0.0.1:5080/api/accounts/7/deposits"));
            Assert.Equal(RouteResponseOutcome.Faulted, missing.Response.Outcome);
            Assert.Equal("amount", Assert.IsType<ArgumentException>(missing.ExceptionRaised).ParamName);
        }

        [Fact]
        public void InsertedValuesAreKeptInTheirCollection()
        {
            var content = new RequestContent(new RequestContentSourceCollection());
            content.GetContentWriter().InsertRange(new object[] { "a", "b" });
            Assert.Equal(new object[] { "a", "b" }, (IEnumerable<object>)content["{{.}}"]);
        }

        [Fact]
        public void TwoBehaviorsWithOneIdentifierAreRefused()
        {
            var table = new SchemeRouteTable(new RouteEnvironment());
            var error = Assert.Throws<InvalidOperationException>(() => AttributeRouteRegistration.Default.RegisterRoutes(table.CreateRegistration(), typeof(Overloads)));
            Assert.Contains("same identifier", error.Message);
        }

        [Fact]
        public async Task RouteEventsAreRaisedInOrderAroundTheAction()
        {
            var recorder = new Recorder();
            var processor = Processor(recorder);
            var context = await processor.ProcessAsync(new RouteRequest("GET", "http://127.0.0.1:5080/api/accounts/42"));
            Assert.Same(processor.Environment, ((AccountsApi)context.ControllerInstance).Environment);
            Assert.Equal(new[] { "starting", "discovered Get", "executing", "executed", "rendering account 42", "rendered" }, recorder.Calls);

            recorder.Calls.Clear();
            var failed = await processor.ProcessAsync(new RouteRequest("RPC", "http://127.0.0.1:5080/api/accounts/fail"));
            Assert.Equal(new[] { "starting", "discovered Fail", "executing", "exception boom" }, recorder.Calls);
            Assert.Equal(RouteResponseOutcome.Faulted, failed.Response.Outcome);
        }

        [Fact]
        public async Task HaltingInAHookStopsTheRoute()
        {
            var recorder = new Halter();
            var context = await Processor(recorder).ProcessAsync(new RouteRequest("GET", "http://127.0.0.1:5080/api/accounts/42"));
            Assert.True(context.WasHalted);
            Assert.Null(context.Behavior);
            Assert.Equal(RouteResponseOutcome.None, context.Response.Outcome);
        }

        public class Halter : Recorder, IOnActionExecuting
        {
            void IOnActionExecuting.OnActionExecuting(IRouteEventContext c) => c.Halt();
        }
    
        [Fact]
        public async Task DocumentationDescribesTheRegisteredApisAndTheirMessages()
        {
            var processor = Processor();
            var context = await processor.ProcessAsync(new RouteRequest("GET", "http://127.0.0.1:5080/api/documentation"));
            var services = Assert.IsType<ServiceDocumentationCollection>(context.Response.Content);
            Assert.Equal(new[] { "AccountsApi", "ApiDocumentationService" }, services.Select(x => x.Title));

            var send = services[0].Operations.Single(x => x.Title == "Send");
            var path = Assert.Single(send.Paths);
            Assert.Equal(("POST", "/api/accounts/{id:numeric}/transfers"), (path.Verb, path.Path));
            Assert.Equal(new[] { "id:Int32", "transfer:transfer" }, send.Arguments.Select(x => x.Name + ":" + x.Definition.Name));
            Assert.Equal("transfer", send.ResponseDefinition.Name);

            var message = new ApiDocumentationService(processor.Environment).Describe(typeof(Transfer));
            Assert.Equal(new[] { "amount:Decimal", "kind:TransferKind", "memos:String" }, message.Properties.Select(x => x.Name + ":" + (x.Definition.CollectionDefinition ?? x.Definition).Name));
            Assert.Equal(CollectionFormat.List, message.Properties[2].Definition.CollectionFormat);
            var kinds = new ApiDocumentationService(processor.Environment).Describe(typeof(TransferKind));
            Assert.Equal(new object[] { 1, 2 }, kinds.EnumValues.Select(x => x.Value));
        }
    }
}
