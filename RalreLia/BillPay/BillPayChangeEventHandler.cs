/*
 * Delegate for bill-pay cancellation events, taking a sender object and CancelBillPayEventArgs.
 */
namespace RalreLia.BillPay
{
    public delegate void CancelBillPayDelegate(object o, CancelBillPayEventArgs e);
}
