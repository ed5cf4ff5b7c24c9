using Bank.Online.WesternUnion;

namespace RalreLia.WesternUnion.ViewModels
{
    /// <summary>
    /// Keeps a receiver and a transfer request, each set through a property that has no getter.
    /// </summary>
    public class ReceiverUpdate
    {
        Receivers receiver;
        /// <summary>
        /// Each assignment overwrites the stored receiver, null included.
        /// </summary>
        public Receivers Receiver
        {
            set
            {
                receiver = value;
            }
        }

        SendMoneyTransferRequest request;
        /// <summary>
        /// Works the same way for the request.
        /// </summary>
        public SendMoneyTransferRequest Request
        {
            set
            {
                request = value;
            }
        }
    }
}
