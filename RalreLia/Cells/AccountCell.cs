/*
 * A list cell whose tap handling defers entirely to the base ViewCell.
 */
using Xamarin.Forms;

namespace RalreLia.Cells
{
	public class AccountCell:ViewCell
	{      	
        public AccountCell()
		{
        }

        protected override void OnTapped()
        {
            base.OnTapped();        
        }
	}
}
