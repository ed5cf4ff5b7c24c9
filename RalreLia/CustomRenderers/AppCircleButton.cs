/*
 * A subclass of AppButton with no members of its own, so it keeps the BlockingClicked forwarding.
 */
using Xamarin.Forms;
using RalreLia.Helpers;

using static RalreLia.Constants;

using Point = RalreLia.Helpers.Point;

namespace RalreLia.CustomRenderers
{
    public class AppCircleButton : AppButton
    {
        public AppCircleButton()
        {
        }
    }
}
