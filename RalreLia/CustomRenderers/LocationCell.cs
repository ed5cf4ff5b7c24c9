/*
 * An empty ViewCell subclass whose constructor adds no view content.
 */
using Xamarin.Forms;

namespace RalreLia.CustomRenderers
{
    public class LocationCell : ViewCell
    {
        public LocationCell()
        {}
    }
}
