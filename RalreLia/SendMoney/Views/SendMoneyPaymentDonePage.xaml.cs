/*
 * Code-behind for a plain ContentPage whose constructor only builds its XAML-declared layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.SendMoney.Views
{
    public partial class SendMoneyPaymentDonePage : ContentPage
    {
        public SendMoneyPaymentDonePage()
        {
            InitializeComponent();
        }
    }
}
