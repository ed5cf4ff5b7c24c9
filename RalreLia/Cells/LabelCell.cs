/*
 * A class with only an empty constructor that derives from no cell type.
 */
using Xamarin.Forms;

namespace RalreLia.Cells
{
    public class LabelCell
	{
        public LabelCell()
		{
        }
	}
}
