/*
 * Exception tile that shows an error code and forwards a command to its details control; both
 * properties are write-only.
 */
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.CreditScore.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreditScoreTrackerException : ContentView
    {

        /// <summary>
        /// The value is prefixed, so "42" displays as "ERROR CODE: 42"; a null value leaves just
        /// the prefix.
        /// </summary>
        public string ErrorCode { set => lblError.Text = $"ERROR CODE: {value}"; }
        public AsyncCommand DetailsCommand { set => vlnDetails.Command = value; }

        public CreditScoreTrackerException()
        {
            InitializeComponent();

        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
        }
    }
}
