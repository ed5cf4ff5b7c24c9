/*
 * Content view built from compiled XAML that takes continue and cant-use commands and a cant-use
 * visibility flag from its owner. The owner also assigns error text and a flag for showing it.
 */
using RalreLia.Helper;
using RalreLia.Model;
using RalreLia.Services;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.Authentication.WildCardStacks
{
    /// <summary>
    /// Biometric stack view
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BiometricStackView : ContentView
    {
        public AsyncCommand ContinueCommand { set; private get; }
        public AsyncCommand CantUseCommand { set; private get; }
        public bool IsCantUseVisible { set; private get; }
        /// <summary>
        /// ErrorText and ShowError are separate auto-properties, so setting one does not change the
        /// other.
        /// </summary>
        public string ErrorText { set; private get; }
        public bool ShowError { set; private get; }

        public BiometricStackView()
        {
            InitializeComponent();
        }
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
        }
    }
}
