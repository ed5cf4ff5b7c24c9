/*
 * Declares a ViewCell subclass whose constructor adds no content, bindings or behavior.
 */
namespace RalreLia.WesternUnion.ViewCells
{
    using Xamarin.Forms;
    
    public class WUSendReceiveHistoryViewCell : ViewCell
    {
        public WUSendReceiveHistoryViewCell()
        {
        }
    }
}
