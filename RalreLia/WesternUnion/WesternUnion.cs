// Types the Western Union feature's files name that nobody declares.
using System.Net.Http;
using Xamarin.Forms;

namespace RalreLia.CustomRenderers
{
    // An entry with the platform renderer's extras; a plain Entry here.
    public class ExtendedEntry : Entry { }
}

namespace RalreLia.WesternUnion
{
    public static class DecimalExtensions
    {
        // Drops what is left below the cent.
        public static decimal Truncate(this decimal value) => decimal.Truncate(value * 100) / 100;
    }
}

namespace RalreLia.WesternUnion.ViewModels
{
    public partial class WesternUnionFraudProtectionPageViewModel
    {
        public string Body => bodyText;
        public string AcceptText => acceptButtonText ?? "I Understand";
        public string CancelText => cancelButtonText ?? "Cancel";

        // Accepted: the notice is not shown again this session; the send form opens.
        async System.Threading.Tasks.Task OnSubmitClicked()
        {
            Bank.Online.WesternUnion.WesternUnionService.Shared.FraudNoticeAccepted = true;
            await NavigationService.GoBackAsync();
            MessagingCenter.Send(Bank.Online.WesternUnion.WesternUnionService.Shared, Bank.Online.WesternUnion.WesternUnionService.FraudNoticeAcceptedMessage);
        }

        async System.Threading.Tasks.Task ExitSendMoney() => await NavigationService.GoBackAsync();
    }
}

namespace Bank.Online.WesternUnion
{
    using System;
    using System.Threading.Tasks;
    using RalreLia.Services;

    // The app's Western Union client (named WU.WesternUnionService.Shared by the overview page): profile and history, send, receive, membership card.
    internal class WesternUnionService : ApiClientBase
    {
        public const string FraudNoticeAcceptedMessage = "WesternUnionFraudNoticeAccepted";
        public static WesternUnionService Shared { get; } = new WesternUnionService();

        public WesternUnionHistoryResponse ConsumerProfile { get; set; }
        public bool FraudNoticeAccepted { get; set; }

        public Task GetConsumer(Page caller, Action<WesternUnionHistoryResponse> done) => Call(caller, HttpMethod.Get, "rest/westernunion/profile", null, done);
        public Task ValidateSend(Page caller, SendMoneyTransferRequest request, Action<SendMoneyTransferResponse> done) => Call(caller, HttpMethod.Post, "rest/westernunion/send/validate", request, done);
        public Task CompleteSend(Page caller, SendMoneyTransferRequest request, Action<CompleteSendMoneyTransferResponse> done) => Call(caller, HttpMethod.Post, "rest/westernunion/send/complete", request, done);
        public Task FindReceive(Page caller, ReceiveMoneySearchRequest request, Action<ReceiveMoneyTransferResponse> done) => Call(caller, HttpMethod.Post, "rest/westernunion/receive/search", request, done);
        public Task CompleteReceive(Page caller, ReceiveMoneyTransferRequest request, Action<CompleteReceiveMoneyTransferResponse> done) => Call(caller, HttpMethod.Post, "rest/westernunion/receive/complete", request, done);
        public Task AddMembership(Page caller, AddMembershipRequest request, Action<CardMembershipResponse> done) => Call(caller, HttpMethod.Post, "rest/westernunion/membership/add", request, done);
        public Task VerifyMembership(Page caller, VerifyMembershipRequest request, Action<VerifyMembershipResponse> done) => Call(caller, HttpMethod.Post, "rest/westernunion/membership/verify", request, done);
        public Task RemoveMembership(Page caller, Action<RemoveMembershipResponse> done) => Call(caller, HttpMethod.Post, "rest/westernunion/membership/remove", null, done);

        // Both a success and a refusal the server explains reach done; the page shows the message.
        Task Call<T>(Page caller, HttpMethod method, string location, object request, Action<T> done) where T : global::Enterprise.ServiceModel.IAck, new()
        {
            var message = Api<T>.Create(caller, method, location);
            message.RequestSent = request;
            if (request != null) message.Add("request", request);
            message.OnSuccess = (m, r) => done(r);
            message.OnGeneralFailure = (m, r) => { if (r != null && r.HttpStatusCode == System.Net.HttpStatusCode.OK) done(r); };
            return message.Send();
        }
    }
}
