/*
 * Lets an Anomaly be returned where an ICountryDialingCode is expected. Every interface member is
 * implemented explicitly and returns null, so the digits, code, name, display format and min and
 * max digit counts all read as absent through the interface.
 */
using System;
using Enterprise.Serialization;
using Core.Anomalies;
using Bank.Online.Contacts;
using Bank.Online.Geography;


namespace Core.Contacts.vNext
{
    [DataRoot("anomaly")]
    public class CountryDialingCodeAnomaly : Anomaly, ICountryDialingCode
    {
        string ICountryDialingCode.Digits
        {
            get { return null; }
        }

        string ICountryDialingCode.Code
        {
            get { return null; }
        }

        string ICountryDialingCode.Name
        {
            get { return null; }
        }

        string ICountryDialingCode.Display_Format
        {
            get { return null; }
        }

        Nullable<int> ICountryDialingCode.Max_Digits
        {
            get { return null; }
        }

        Nullable<int> ICountryDialingCode.Min_Digits
        {
            get { return null; }
        }
    }
}
