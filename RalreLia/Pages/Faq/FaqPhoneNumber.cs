/*
 * Pairs a name with a phone number for an FAQ entry; both are set-only properties that store
 * values unchanged.
 */
namespace RalreLia.Pages.Faq
{
    public class FaqPhoneNumber
	{
        private string _name;
        private string _phoneNumber;
        public string Name
        {
            set
            {
                _name = value;
            }
        }
        /// <summary>
        /// Kept as a string, so any format is stored as given with no validation.
        /// </summary>
        public string PhoneNumber
        {
            set
            {
                _phoneNumber = value;
            }
        }

    }
}
