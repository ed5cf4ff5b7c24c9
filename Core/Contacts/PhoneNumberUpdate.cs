/*
 * Carries a request to update one phone number: the id of the entry plus its country code,
 * extension, line type, number and usage type. It extends ContactInformationCreate and adds six
 * string properties tagged for Enterprise.Serialization under a request root.
 */
using Enterprise.Serialization;
using Bank.Online.Contacts;

namespace Core.Contacts
{
    [DataRoot("request")]
    public class PhoneNumberUpdate : ContactInformationCreate
    {
        /// <summary>
        /// Every field is a string and each setter assigns as given, so any format, an empty string
        /// or null passes through unchanged.
        /// </summary>
        private string _id;
        private string _countryCode;
        private string _extension;
        private string _lineType;
        private string _number;
        private string _usageType;

        /// <summary>
        /// Id, Line_Type and Usage_Type use DataAttribute and list only DataSetType.In.
        /// Country_Code, Extension and Number use DataProperty and list both In and Out.
        /// </summary>
        [DataAttribute("id", DataSetType.In)]
        public string Id 
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// The property names keep underscores that match their data names, for example
        /// Country_Code and country_code.
        /// </summary>
        [DataProperty("country_code", DataSetType.In, DataSetType.Out)]
        public string Country_Code
        {
            get { return _countryCode; }
            set { _countryCode = value; }
        }
        [DataProperty("extension", DataSetType.In, DataSetType.Out)]
        public string Extension
        {
            get { return _extension; }
            set { _extension = value; }
        }
        [DataAttribute("line_type", DataSetType.In)]
        public string Line_Type
        {
            get { return _lineType; }
            set { _lineType = value; }
        }
        [DataProperty("number", DataSetType.In, DataSetType.Out)]
        public string Number
        {
            get { return _number; }
            set { _number = value; }
        }
        [DataAttribute("usage_type", DataSetType.In)]
        public string Usage_Type
        {
            get { return _usageType; }
            set { _usageType = value; }
        }
    }
}
