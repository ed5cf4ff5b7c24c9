/*
 * A ViewCell whose tap override only calls the base implementation.
 */
using Prism.Events;
using Prism.Navigation;
using Xamarin.Forms;

namespace RalreLia.Cells
{
	public class FrequencyCell:ViewCell
	{
        public FrequencyCell()
		{
        }

        protected override void OnTapped()
        {
            base.OnTapped();  
        }
    }
}
