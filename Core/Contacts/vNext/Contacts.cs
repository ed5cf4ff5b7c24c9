// What the app's country lists call on a dialing code: the copy constructor (DialingCountry's base(ICountryDialingCode)) and LongName.
namespace Core.Contacts.vNext
{
    public partial class CountryDialingCode
    {
        public CountryDialingCode() { }

        public CountryDialingCode(ICountryDialingCode code)
        {
            Digits = code.Digits; Code = code.Code; Name = code.Name;
            Display_Format = code.Display_Format; Max_Digits = code.Max_Digits; Min_Digits = code.Min_Digits;
        }

        // The name the country lists show: "United States (+1)".
        public string LongName => Name + " (+" + Digits + ")";
    }
}
