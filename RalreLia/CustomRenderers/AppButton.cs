/*
 * A Button subclass that subscribes to its own Clicked event in the constructor and re-raises each
 * click as BlockingClicked with the same sender and arguments.
 */
using System;
using Xamarin.Forms;
using RalreLia.Helpers;

using static RalreLia.Constants;

using Point = RalreLia.Helpers.Point;
using RalreLia.Controls;
using FFImageLoading.Forms;

namespace RalreLia.CustomRenderers
{
    public partial class AppButton : Button
    {
        public AppButton()
        {
            Clicked += AppButton_Clicked;
        }
        public bool WrapText
        {
            set {  }
        }

        public event EventHandler<EventArgs> BlockingClicked;
		private void AppButton_Clicked(object sender, EventArgs e)
        {
            BlockingClicked?.Invoke(sender, e);
        }
    }
}
