/*
 * Holds the details of one send-money payment: a creation or update payload, delivery date,
 * account number and contact name, phone and email. Every value is stored through a setter-only
 * property into a private field.
 */
using System.Runtime.CompilerServices;
using Core.Consumer.P2P.Payments;

namespace RalreLia.SendMoney.Models
{
    public partial class SendMoneyData
    {
        /// <summary>
        /// Both a creation and an update payload can be held at once; nothing here checks which one
        /// applies.
        /// </summary>
        P2PPaymentCreation paymentData;
        P2PPaymentUpdate paymentUpdateData;
        string deliverOnDate;
        string accountNumber;
        string contactName;
        string contactPhone;
        string contactEmail;
        /// <summary>
        /// Kept alongside both phone and email, without choosing between them in this class.
        /// </summary>
        bool isMethodPhone;

        public P2PPaymentCreation PaymentData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.paymentData = value;
        }

        public P2PPaymentUpdate PaymentUpdateData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.paymentUpdateData = value;
        }

        public string DeliverOnDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.deliverOnDate = value;
        }

        public string AccountNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.accountNumber = value;
        }

        public string ContactName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.contactName = value;
        }

        public bool IsMethodPhone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.isMethodPhone = value;
        }

        public string ContactPhone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.contactPhone = value;
        }

        public string ContactEmail
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.contactEmail = value;
        }
    }
}
