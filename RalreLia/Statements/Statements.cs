// What the eStatements and tax document files call that nobody declares: the statement request, the client's no-URI routes and argument orders, the PDF model.
using System;
using System.Threading.Tasks;
using Bank.Online.Accounts.Statements;
using Enterprise.ServiceModel;
using RalreLia.Services;

namespace RalreLia.Statements
{
    // The statement a call names (account, statement id, download or view); its members go into the URI.
    public class EStatementsRequest
    {
        public string CustomerId { get; set; }
        public int AccountId { get; set; }
        public string Statement { get; set; }
        public bool Download { get; set; }
    }

    public static class EStatementExtensions
    {
        extension(EStatement statement)
        {
            public string StatementDateString => statement.Date.ToString("yyyyMMdd");
            public DateTime StatementDate => statement.Date;
            public string Guid => statement.Id;
        }

        extension(EStatementResponse response)
        {
            // The document's bytes (the server sends them base64-encoded).
            public byte[] Content => string.IsNullOrEmpty(response.EncodedContent) ? new byte[0] : Convert.FromBase64String(response.EncodedContent);
        }
    }
}

namespace RalreLia.TaxDocuments
{
    // A statement PDF as the PDF handler reads it off the wire.
    public class StatementPdf
    {
        public string ContentType { get; set; }
        public long ContentLength { get; set; }
        public byte[] Data { get; set; }
    }
}

namespace RalreLia.Services
{
    abstract partial class ApiClientBase
    {
        // The no-URI post the eStatements client calls (its route by response type).
        protected Task<Api<T>> Post<T>(ApiCallback<T> success, object request, bool showLoading = false) where T : IAck, new()
            => Post(Routes[typeof(T)], request, success, showLoading);
    }
}

namespace RalreLia.Statements
{
    partial class EStatementsClient
    {
        // True when the server did the call; otherwise its reason is shown (the code's error alert).
        internal bool Accepted<T>(Api<T> message, T response) where T : Ack, new()
        {
            if (!response.Success) ShowMessages(message, response);
            return response.Success;
        }
    }
}

namespace RalreLia.TaxDocuments
{
    partial class TaxDocumentsClient
    {
        internal Task<Api<EStatementSearchResponse>> LoadTaxForms(ApiCallback<EStatementSearchResponse> success) => Get("rest/accounts/eStatements/tax/search", success, true);
    }
}
