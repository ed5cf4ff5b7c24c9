/*
 * Lets an anomaly serve as an IPhoneNumber. Number is implemented explicitly and returns null. The
 * other members are public get-only properties with no initializer, so each one holds its type's
 * default value.
 */
using System;
using Enterprise;
using Enterprise.Serialization;
using Core.Anomalies;
using Bank.Online.Contacts;
using Bank.Online.Geography;

namespace Core.Contacts.vNext
{
    [DataRoot("anomaly")]
    public class PhoneNumberAnomaly : ContactInformationAnomaly, IPhoneNumber
    {
        string IPhoneNumber.Number
        {
            get { return null; }
        }

        public bool? IsSMSEligible
        {
            get;
        }

        public CountryCallingCode Country
        {
            get;
        }

        public Enum<PhoneLineType> LineType
        {
            get;
        }

        public Enum<ContactUsageType> UsageType
        {
            get;
        }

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
