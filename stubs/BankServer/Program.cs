// Stand-in for the bank's online-banking server: host, wire format (Core contracts through Enterprise's JSON serializer), sessions.
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Enterprise.Serialization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace BankServer
{
    public static class Server
    {
        public const string DefaultUrl = "http://127.0.0.1:5080";
        public const string SessionCookie = "SytadorSession";

        public static void Main(string[] args)
        {
            var app = Build(args.Length > 0 ? args[0] : DefaultUrl, Bank.Load());
            Console.WriteLine("Bank server listening on " + string.Join(", ", app.Urls));
            app.Run();
        }

        // Starts the server in-process (tests); dispose to stop it.
        public static IDisposable Start(string url)
        {
            var app = Build(url, Bank.Load());
            app.StartAsync().GetAwaiter().GetResult();
            return app;
        }

        static WebApplication Build(string url, Bank bank)
        {
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            var app = builder.Build();
            app.Urls.Add(url);
            AuthEndpoints.Map(app, bank);
            AccountEndpoints.Map(app, bank);
            ContactEndpoints.Map(app, bank);
            BiometricEndpoints.Map(app, bank);
            TransferEndpoints.Map(app, bank);
            ChallengeEndpoints.Map(app, bank);
            DebitCardEndpoints.Map(app, bank);
            WesternUnionEndpoints.Map(app, bank);
            BillPayEndpoints.Map(app, bank);
            StatementEndpoints.Map(app, bank);
            CreditScoreEndpoints.Map(app, bank);
            SendMoneyEndpoints.Map(app, bank);
            DepositEndpoints.Map(app, bank);
            LocationEndpoints.Map(app, bank);
            AlertEndpoints.Map(app, bank);
            AdEndpoints.Map(app, bank);
            RewardsEndpoints.Map(app, bank);
            return app;
        }

        // The app posts a JSON object of named arguments: {"authentication": {...}}; the first one is the request.
        public static async Task<T> Read<T>(HttpRequest request)
        {
            var (_, json) = await ReadArgument(request);
            return json == null ? default : JsonTypeDeserializer.Deserialize<T>(json);
        }

        // The first named argument's name and JSON text, or (null, null) for an empty body.
        public static async Task<(string Name, string Json)> ReadArgument(HttpRequest request)
        {
            string body = await new StreamReader(request.Body, Encoding.UTF8).ReadToEndAsync();
            if (string.IsNullOrWhiteSpace(body)) return (null, null);
            using var doc = JsonDocument.Parse(body);
            foreach (var argument in doc.RootElement.EnumerateObject())
                return (argument.Name, argument.Value.GetRawText());
            return (null, null);
        }

        public static IResult Write(object response)
        {
            var output = new StringBuilder();
            new JsonTypeSerializer(response.GetType()).Serialize(response, output);
            return Results.Text(output.ToString(), "application/json", Encoding.UTF8);
        }

        // The signed-in customer of the request's session cookie, or null.
        public static Customer Customer(Bank bank, HttpRequest request)
        {
            return request.Cookies.TryGetValue(SessionCookie, out var token) ? bank.Session(token) : null;
        }

        // The contracts' setters (and some getters) are internal to Core: the server reaches them by name, in name, value pairs.
        public static T Set<T>(T target, params object[] pairs)
        {
            for (int i = 0; i < pairs.Length; i += 2) Member(target.GetType(), (string)pairs[i]).SetValue(target, pairs[i + 1]);
            return target;
        }

        public static T Get<T>(object source, string name) => source == null ? default : (T)Member(source.GetType(), name).GetValue(source);

        static PropertyInfo Member(Type type, string name) => type.GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

        // Answers for the request's signed-in customer, one request of that customer at a time; without a session, 401.
        public static IResult WithCustomer(Bank bank, HttpContext c, Func<Customer, IResult> then)
        {
            var customer = Server.Customer(bank, c.Request);
            if (customer == null) return Results.Unauthorized();
            lock (customer) return then(customer);
        }
    }
}
