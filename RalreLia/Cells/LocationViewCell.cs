/*
 * A ViewCell that turns its own IsEnabled off and straight back on after every tap.
 */
using Prism.Events;
using Prism.Navigation;
using RalreLia.Calendar.ViewModels;
using Xamarin.Forms;

namespace RalreLia.Cells
{
    public class LocationViewCell : ViewCell
    {
        public LocationViewCell()
        {
            Tapped += (sender, e) =>
            {                
                // The pattern match skips the toggle when the sender is not a ViewCell.
                if (sender is ViewCell cell)
                {
                    cell.IsEnabled = false;
                    cell.IsEnabled = true;
                }
            };
        }
    }
}
