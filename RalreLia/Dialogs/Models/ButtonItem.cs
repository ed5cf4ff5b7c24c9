/*
 * Describes one dialog button: its text, background colour, width, margin, and an async command
 * that takes a string argument. Only the background colour can be read back. The other properties
 * are write-only and store straight into private fields.
 */
using Xamarin.Forms;
using Xamarin.CommunityToolkit.ObjectModel;


namespace RalreLia.Dialogs.Models
{
    public class ButtonItem
    {
        string buttonText;
        double widthOfButtons;
        AsyncCommand<string> buttonCommand;
        Thickness buttonMargin;
        public string ButtonText
        {
            set { buttonText = value; }
        }

        public Color ButtonBackgroundColor { set; get; }
        public double WidthOfButtons
        {
            set { widthOfButtons = value; }
        }

        public AsyncCommand<string> ButtonCommand
        {
            set { buttonCommand = value; }
        }

        public Thickness ButtonMargin
        {
            set { buttonMargin = value; }
        }
    }
}
