/*
 * Code-behind for a build-time-compiled XAML page; the constructor does nothing beyond loading the
 * markup-declared controls.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.SendMoney.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SendMoneySchedulePaymentPage : ContentPage
    {
        public SendMoneySchedulePaymentPage()
        {
            InitializeComponent();
        }
    }
}
