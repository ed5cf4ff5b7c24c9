/*
 * Error banner whose setters write into XAML-declared labels; DisplayOn fills both texts and shows
 * the stack, while DisplayOff clears them to empty strings and hides it.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.Controls.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InlineErrorStackView : ContentView
    {
        public string ErrorText { set => ErrorMessage.Text = value; }
        public string MessageText { set => Message.Text = value; }
        public bool ShowError { set => ErrorStack.IsVisible = value; }

        public InlineErrorStackView()
        {
            InitializeComponent();
        }

        public void DisplayOn(string _errorText, string _messageText)
        {
            // Queued to the main thread so background callers can use it; the change appears
            // later, not by the time this method returns.
            Device.BeginInvokeOnMainThread(() =>
            {
                ErrorText = _errorText;
                MessageText = _messageText;
                ShowError = true;
            });
        }

        public void DisplayOff()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                ErrorText = "";
                MessageText = "";
                ShowError = false;
            });
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
        }
    }
}
