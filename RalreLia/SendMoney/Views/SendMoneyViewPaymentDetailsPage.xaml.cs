/*
 * Content page code-behind whose constructor loads the page's XAML-declared layout.
 */
using Xamarin.Forms;
using RalreLia.SendMoney.ViewModels;
using RalreLia.SendMoney.Views;
using RalreLia.SharedUIComponents.Controls;
using RalreLia.SelectionRows;
using Syncfusion.XForms.TabView;
namespace RalreLia.SendMoney.Views
{
    public partial class SendMoneyViewPaymentDetailsPage : ContentPage
    {
        public SendMoneyViewPaymentDetailsPage()
        {
            // Builds the elements declared in XAML, so they exist before anything uses them.
            InitializeComponent();
        }
    }
}
