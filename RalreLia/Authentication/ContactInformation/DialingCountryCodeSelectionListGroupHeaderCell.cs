using Xamarin.Forms;

using RalreLia;


namespace RalreLia.Authentication.ContactInformation
{
    /// <summary>
    /// Class DialingCountryCodeSelectionListGroupHeaderCell.
    /// Implements the <see cref="Xamarin.Forms.ViewCell" />
    /// </summary>
    /// <seealso cref="Xamarin.Forms.ViewCell" />
    public class DialingCountryCodeSelectionListGroupHeaderCell : ViewCell
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DialingCountryCodeSelectionListGroupHeaderCell"/> class.
        /// </summary>
        public DialingCountryCodeSelectionListGroupHeaderCell() { }

    }
}
