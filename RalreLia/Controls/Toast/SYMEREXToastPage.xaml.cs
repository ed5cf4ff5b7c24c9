/*
 * A tappable toast popup whose labels and icon are bound to a view model built from the
 * constructor's title, message and icon. A tap closes the topmost popup and then runs the caller's
 * action.
 */
using System;
using RalreLia.Commons;
using RalreLia.ViewModels;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static Xamarin.CommunityToolkit.Markup.GridRowsColumns;

namespace RalreLia.Controls.Toast
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SYMEREXToastPage : Rg.Plugins.Popup.Pages.PopupPage
    {
        public SYMEREXToastPage(string title, string message, ImageSource iconFile, Action action)
        {
            InitializeComponent();
            
            TitleLabel.SetBinding(Label.TextProperty, nameof(SYMEREXToastViewModel.MessageTitle));
            MessageLabel.SetBinding(Label.TextProperty, nameof(SYMEREXToastViewModel.MessageBody));
            MessageIcon.SetBinding(Image.SourceProperty, nameof(SYMEREXToastViewModel.SrcIcon));
            // The bindings above name view model properties, and they resolve once this context is
            // set.
            BindingContext = new SYMEREXToastViewModel(title, message, iconFile);
           
            Action tapAction = action;
            TapGestureRecognizer tapFeedback = new TapGestureRecognizer();
            // The action runs only after the pop has finished; a null action just closes the
            // popup.
            tapFeedback.Tapped += async (s, e) =>
            {
                await PopupNavigation.Instance.PopAsync();
                tapAction?.Invoke();
            };
            GesturesContainer.GestureRecognizers.Add(tapFeedback);
        }
        
        void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
        }

        static void LogToAppCenter(string identifier, Exception ex)
        {
        }
    }
}
