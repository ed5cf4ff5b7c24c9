// The bill pay terms (missing from the first commit; NewBillPayTermsMessage names them): accepted once, which enrols the customer on the server.
using Xamarin.Forms;
using RalreLia.Helpers;

namespace RalreLia.BillPay
{
    public class BillPayTermsPage : BaseTermsAcceptPage
    {
        public BillPayTermsPage()
        {
            Title = Constants.NewBillPayTermsMessage;
            ServerURL = Constants.BillPaymentTerms;
            BuildPage(Constants.NewBillPayTermsMessage, Constants.BillPaymentTerms, new Thickness(0), 100, "Accept");
        }

        public override void Next_BlockingClickedAsync(object sender, System.EventArgs e)
        {
            new BillPayClient(this).Enroll((m, r) =>
            {
                if (r.Profile?.IsEnrolled == true) Navigation.PopAsync();
            });
        }
    }
}
