/*
 * Holds one country's calling-code entry as three plain strings: digits, code and name. Each is
 * mapped under the country_code root for both Input and Output sets, and no value is checked or
 * normalised, so any string, including null, passes through unchanged.
 */
using Enterprise;
using Enterprise.Data;
using Enterprise.Serialization;
using Enterprise.ServiceModel;
using Enterprise.Security;

namespace Bank.Online.Geography
{
    /// <summary>
    /// Carries only the Enterprise mapping attributes and no DataContract, unlike the Org types.
    /// </summary>
    [DataRoot("country_code")]
    public class CountryCallingCode
    {
        private string digits = null;
        private string code = null;
        private string name = null;

        [DataProperty("digits", DataSetType.Input, DataSetType.Output)]
        public string Digits
        {
            get { return this.digits; }
            set { this.digits = value; }
        }

        [DataProperty("code", DataSetType.Input, DataSetType.Output)]
        public string Code
        {
            get { return this.code; }
            set { this.code = value; }
        }

        [DataProperty("name", DataSetType.Input, DataSetType.Output)]
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }
    }
}
