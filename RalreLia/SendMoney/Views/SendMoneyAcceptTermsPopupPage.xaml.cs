// The Send Money terms page (the first commit has its view model only): the terms, Accept and Cancel.
using Xamarin.Forms;

namespace RalreLia.SendMoney.Views
{
    public partial class SendMoneyAcceptTermsPopupPage : ContentPage
    {
        public SendMoneyAcceptTermsPopupPage()
        {
            InitializeComponent();
        }
    }
}
