/*
 * Biometrics prompt view whose public surface is write-only setters that push values straight into
 * elements declared in its XAML, so nothing can be read back.
 */
using RalreLia.Resources;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.CommunityToolkit.UI.Views.Options;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.Controls.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BiometricsStackView : ContentView
    {
        /// <summary>
        /// Every assignment adds another single-tap recognizer, so setting this twice leaves both
        /// commands firing on one tap.
        /// </summary>
        public AsyncCommand ContinueCommand { set => RetrybtnBox.GestureRecognizers.Add(new TapGestureRecognizer() { NumberOfTapsRequired = 1, Command = value }); }

        public AsyncCommand CantUseCommand { set => CantUseAccessBox.GestureRecognizers.Add(new TapGestureRecognizer() { NumberOfTapsRequired = 1, Command = value }); }

        public bool IsCantUseVisible { set => CantUseAccessBox.IsVisible = value; }

        public string ErrorText { set => BiometricsErrorMessage.Text = value; }

        public bool ShowError { set => BiometricsErrorStack.IsVisible = value; }

        public BiometricsStackView()
        {
            InitializeComponent();
            
            // Queued to the main thread, so the -16 horizontal margin, widening the stack 16 past
            // each side, is applied after the constructor returns.
            Device.BeginInvokeOnMainThread(() => 
            {
                ExtraStackComponent.Margin = new Thickness(-16, 0);
            });
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
        }
    }
}
