/*
 * Subclasses RelativeLayout with a fixed count of eight sections and two async EventHandler-shaped
 * methods.
 */
using System;
using Xamarin.Forms;

namespace RalreLia
{
    public class LocationCallView : RelativeLayout
    {
        private const int totalSections = 8;

        public LocationCallView()
        {

        }

        private async void ats(object sender, EventArgs e)
        {

        }

        private async void att(object sender, EventArgs e)
        {

        }
    }
}
