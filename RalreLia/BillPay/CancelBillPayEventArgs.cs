/*
 * Event arguments carrying one text message about a bill-pay cancellation, supplied when the
 * arguments are created.
 */
using System;
namespace RalreLia.BillPay
{
    public class CancelBillPayEventArgs : EventArgs
    {
        private string message;
        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        public CancelBillPayEventArgs(string message)
        {
            Message = message;
        }
    }
}
