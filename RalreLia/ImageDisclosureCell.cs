/*
 * Declares an ImageCell subclass adding no members, so it behaves exactly as ImageCell.
 */
using Xamarin.Forms;

namespace RalreLia
{
    public class ImageDisclosureCell : ImageCell
    {
    }
}
