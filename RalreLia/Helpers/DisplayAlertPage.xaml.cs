/*
 * Alert dialog page. It fills the XAML title and message and sets up one or two buttons, and its
 * tap handlers report true for accept or false for cancel through CallDialogResult.
 */
using System;
using RalreLia.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.Helpers
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DisplayAlertPage : SytadorDialogPage
    {
        public DisplayAlertPage()
        {
            InitializeComponent();
        }
        public DisplayAlertPage(string sTitle, string sText, string sAccept, string sCancel = "")
        {
            InitializeComponent();

            TitleLabel.Text = sTitle;
            MessageLabel.Text = sText;

            // When cancel text is given, MainButton becomes the cancel button and DialogButton the
            // accept button.
            if (!string.IsNullOrEmpty(sCancel))
            {
                MainButton.Text = sCancel;
                DialogButton.Text = sAccept;
            }
            else
            {
                // Without cancel text, MainButton is hidden and shrunk to zero size, so only the
                // accept button takes space.
                MainButton.IsVisible = false;
                MainButton.WidthRequest = 0;
                MainButton.HeightRequest = 0;
                DialogButton.Text = sAccept;
            }
        }

        public void CancelHandle_Tapped(object sender, EventArgs e)
        {
            CallDialogResult(false);
        }

        public void Handle_Tapped(object sender, EventArgs e)
        {
            CallDialogResult(true);
        }
    }


}
