/*
 * Tile with one write-only property that sets the command of a link control from the XAML; it
 * accepts any ICommand rather than an AsyncCommand like the sibling tiles.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.CreditScore.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreditScoreTrackerNoSFA : ContentView
    {
        public ICommand ActionCommand { set => lnkStartMoneyActivity.Command = value; }

        public CreditScoreTrackerNoSFA()
        {
            InitializeComponent();

        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
        }
    }
}
