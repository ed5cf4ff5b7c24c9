/*
 * Declares a partial bill-pay API client whose shown constructor just hands the calling page to
 * ApiClientBase.
 */
using Bank.Online.Payments;
using RalreLia.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.CommunityToolkit.ObjectModel;
using Enterprise.Operations.Common;
using Lib.Formatting;

namespace RalreLia.BillPay
{
    partial class BillPayClient : ApiClientBase
    {
        internal BillPayClient(Page caller) : base(caller)
        {
        }
    }
}
