/*
 * A list of country dialing codes adding lookup by code string and single-entry Update.
 */
using System.Collections.Generic;

using Enterprise.Serialization;


namespace Core.Contacts.vNext
{
	[DataRoot("country_codes", DefaultType = typeof(CountryDialingCodeCollection))]
	public interface ICountryDialingCodeCollection : IList<ICountryDialingCode>
		{
		ICountryDialingCode Get(string code);

		
		void Update(ICountryDialingCode code);
		}
	}
