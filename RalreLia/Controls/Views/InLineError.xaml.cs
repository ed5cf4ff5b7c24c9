/*
 * Inline error view with write-only setters for the message text, its AutomationId and the
 * visibility of the error stack declared in its XAML.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.Controls.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InLineError : ContentView
    {
        public String ErrorText { set => Error.Text = value; }
        public String ErrorTextId { set => Error.AutomationId = value; }
        public bool ShowError { set => ErrorStack.IsVisible = value; }

        public InLineError()
        {
            InitializeComponent();
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
        }
    }
}
