/*
 * Code-behind for a build-time-compiled XAML page; the constructor only builds the controls
 * declared in markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.SendMoney.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SendMoneyReviewPage : ContentPage
    {
        public SendMoneyReviewPage()
        {
            InitializeComponent();
        }
    }
}
