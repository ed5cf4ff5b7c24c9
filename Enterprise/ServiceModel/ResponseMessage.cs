// The IAck members the app's Api layer reads (transport status kept beside each response).
using System.Net;
using System.Runtime.CompilerServices;

namespace Enterprise.ServiceModel
{
    public partial interface IAck : IResponseMessage
    {
        bool HasErrors => Exceptions?.Count > 0;

        HttpStatusCode HttpStatusCode { get => ResponseState.Of(this).Status; set => ResponseState.Of(this).Status = value; }
    }

    public interface IResponseMessage
    {
        bool CommunicationError { get => ResponseState.Of(this).CommunicationError; set => ResponseState.Of(this).CommunicationError = value; }
    }

    // Message values with a meaning of their own.
    public static class MessageType
    {
        public const string Unauthorized = "Unauthorized";
        public const string SystemMaintenance = "SystemMaintenance";
    }

    sealed class ResponseState
    {
        static readonly ConditionalWeakTable<object, ResponseState> states = new ConditionalWeakTable<object, ResponseState>();
        public HttpStatusCode Status = HttpStatusCode.OK;
        public bool CommunicationError;
        public static ResponseState Of(object response) => states.GetOrCreateValue(response);
    }
}
