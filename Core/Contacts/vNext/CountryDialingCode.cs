/*
 * Holds a country calling code plus display format and digit-length data, serialized under the
 * "country_code" root; the three properties here only store values on top of the inherited code
 * data.
 */
using System;
using Enterprise.Serialization;
using Bank.Online.Contacts;
using Bank.Online.Geography;

namespace Core.Contacts.vNext
{
    [DataRoot("country_code")]
    public partial class CountryDialingCode : CountryCallingCode, ICountryDialingCode
    {
        private string _displayFormat;
        /// <summary>
        /// Both digit limits are nullable, so null means a limit that holds no value, which is
        /// distinct from zero.
        /// </summary>
        private Nullable<int> _maxDigits;
        private Nullable<int> _minDigits;

        [DataProperty("display_format", DataSetType.In, DataSetType.Out)]
        public string Display_Format
        {
            get { return _displayFormat; }
            set { _displayFormat = value; }
        }
        [DataProperty("max_digits", DataSetType.In, DataSetType.Out)]
        public Nullable<int> Max_Digits
        {
            get { return _maxDigits; }
            set { _maxDigits = value; }
        }
        [DataProperty("min_digits", DataSetType.In, DataSetType.Out)]
        public Nullable<int> Min_Digits
        {
            get { return _minDigits; }
            set { _minDigits = value; }
        }
    }
}
