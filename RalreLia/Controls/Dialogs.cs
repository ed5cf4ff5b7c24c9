// The missing half of the app's dialog page (its parts and text builders) and of its event arguments.
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;

namespace RalreLia.Controls
{
    public partial class SytadorDialogEventArgs
    {
        public SytadorDialogEventArgs() { }

        public bool? DialogResult { get; set; }
        public object Source { get; set; }
    }

    public partial class SytadorDialogPage
    {
        StackLayout sTitle;
        StackLayout sBody;
        StackLayout sButtonContainer;
        readonly Xamarin.Forms.Shapes.Rectangle sPageContentBorder = new Xamarin.Forms.Shapes.Rectangle();
        readonly Button btnAccept = new Button { AutomationId = "DialogAccept" };
        readonly Button btnCancel = new Button { AutomationId = "DialogCancel" };

        void TitleBinding(string text)
        {
            if (sTitle.Children[0] is Label title) title.Text = text;
        }

        static Label BuildTitleText(string text, Color color)
            => new Label { Text = text, TextColor = color, FontAttributes = FontAttributes.Bold, HorizontalTextAlignment = TextAlignment.Center };

        static Label BuildBodyText(string text, Color color, bool centerText = false, bool isMarkdownText = false)
            => new Label { Text = text, TextColor = color, TextType = isMarkdownText ? TextType.Html : TextType.Text, HorizontalTextAlignment = centerText ? TextAlignment.Center : TextAlignment.Start };

        // Closes the dialog with the user's answer.
        protected void CallDialogResult(bool accepted)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                await Navigation.PopPopupAsync(false);
                if (accepted) OnAccepted(new SytadorDialogEventArgs { DialogResult = true, Source = this });
                else OnCanceled(new SytadorDialogEventArgs { DialogResult = false, Source = this });
            });
        }
    }

    public static class AppConstant
    {
        public const string BtnApplicationClose = "BtnApplicationClose";
    }
}
