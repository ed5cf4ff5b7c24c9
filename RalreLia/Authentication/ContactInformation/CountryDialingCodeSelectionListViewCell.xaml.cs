using Xamarin.Forms;

using RalreLia;


namespace RalreLia.Authentication.ContactInformation
{
    /// <summary>
    /// Class CountryDialingCodeSelectionListViewCell.
    /// Implements the <see cref="Xamarin.Forms.ViewCell" />
    /// </summary>
    /// <seealso cref="Xamarin.Forms.ViewCell" />
    public class CountryDialingCodeSelectionListViewCell : ViewCell
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CountryDialingCodeSelectionListViewCell"/> class.
        /// </summary>
        public CountryDialingCodeSelectionListViewCell() { }
        
    }

}
