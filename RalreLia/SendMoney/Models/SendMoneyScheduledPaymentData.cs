/*
 * Pairs a scheduled P2P payment with its recipient, each stored through a setter-only property.
 */
using System.Runtime.CompilerServices;
using Core.Consumer.P2P.Payments;
using Core.Consumer.P2P.Recipients;

namespace RalreLia.SendMoney.Models
{
    public partial class SendMoneyScheduledPaymentData
    {
        IP2PPayment payment;
        IRecipient contact;

        public IP2PPayment Payment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.payment = value;
        }

        public IRecipient Contact
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.contact = value;
        }
    }
}
