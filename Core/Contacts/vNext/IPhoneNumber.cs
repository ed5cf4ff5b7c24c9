/*
 * A phone contact extending IContactInformation with the number, its digits and formatted form,
 * country calling code, line and usage types, and an optional SMS-eligibility flag.
 */
using System;

using Bank.Online.Contacts;
using Bank.Online.Geography;
using Enterprise;
using Enterprise.Serialization;

namespace Core.Contacts.vNext
{
	[DataRoot("phone", DefaultType = typeof(PhoneNumber))]
	public interface IPhoneNumber : IContactInformation
		{
		string Number { get; }


		bool? IsSMSEligible { get; }


		CountryCallingCode Country { get; }


		Enum<PhoneLineType> LineType { get; }


		Enum<ContactUsageType> UsageType { get; }


		string Digits { get; }


		string FormattedNumber { get; }
		}
	}
