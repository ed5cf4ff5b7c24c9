/*
 * Extends the shared contact fields with a phone number's raw number, SMS eligibility, country
 * calling code, line type and usage type, serialized under a phone root. The line and usage types
 * are held as Enterprise's Enum<PhoneLineType> and Enum<ContactUsageType> types, not as bare enum
 * values.
 */
using System;
using Enterprise;
using Enterprise.Extensions;
using Enterprise.Serialization;
using Bank.Online.Contacts;
using Bank.Online.Geography;

namespace Core.Contacts.vNext
{
    [DataRoot("phone")]
    public class PhoneNumber : ContactInformation, IPhoneNumber
    {
        private string _number;
        private bool? _isSMSEligible;
        private CountryCallingCode _country;
        private Enum<PhoneLineType> _lineType;
        private Enum<ContactUsageType> _usageType;

        [DataProperty("number", DataSetType.In, DataSetType.Out)]
        public string Number
        {
            get { return _number; }
            set { _number = value; }
        }
        [DataProperty("is_sms_eligible", DataSetType.In, DataSetType.Out)]
        public bool? IsSMSEligible
        {
            get { return _isSMSEligible; }
            set { _isSMSEligible = value; }
        }
        /// <summary>
        /// Country is the only property that lists DataSetType.InOut. The others list In and Out,
        /// or In alone.
        /// </summary>
        [DataProperty("country_code", DataSetType.In, DataSetType.InOut)]
        public CountryCallingCode Country
        {
            get { return _country; }
            set { _country = value; }
        }
        /// <summary>
        /// LineType and UsageType use DataAttribute and list only the In set, unlike the other
        /// properties in this class.
        /// </summary>
        [DataAttribute("line_type", DataSetType.In)]
        public Enum<PhoneLineType> LineType
        {
            get { return _lineType; }
            set { _lineType = value; }
        }
        [DataAttribute("usage_type", DataSetType.In)]
        public Enum<ContactUsageType> UsageType
        {
            get { return _usageType; }
            set { _usageType = value; }
        }
        /// <summary>
        /// Digits and FormattedNumber carry no data attribute. Being get-only, they can be assigned
        /// only in a constructor of this class.
        /// </summary>
        public string Digits
        {
            get;
        }
        public string FormattedNumber
        {
            get;
        }
    }
}
