/*
 * Progress-state tile with no properties or commands; all its content comes from the XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.CreditScore.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreditScoreTrackerUpdating : ContentView
    {
        public CreditScoreTrackerUpdating()
        {
            InitializeComponent();
        }
    }
}
