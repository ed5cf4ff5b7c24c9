/*
 * Observable list of DepositsModel rows forming one group in a grouped list. Its header colour and
 * label properties are write-only, and their setters ignore the value passed, so the header field
 * stays null.
 */
using Prism.Services;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace RalreLia.Deposits
{
    public class GroupedDepositModel : ObservableCollection<DepositsModel>
    {
        string header;

        public Color GroupHeaderBackColor
        {
            set
            {

            }
        }

        public Color GroupHeaderTextColor
        {
            set
            {

            }
        }

        public string GroupHeaderLabel
        {
            set
            {
            }
        }
    }
}
