using Enterprise.Serialization;

namespace Core.Contacts.vNext
{
	///
	/// <summary>
	/// Represents a basic telephone country dialing code.
	/// </summary>
	///
	[DataRoot("country_code", DefaultType = typeof(CountryDialingCode))]
	public interface ICountryDialingCode
		{
		string Digits { get; }
		
		
		string Code { get; }


		string Name { get; }


		string Display_Format { get; }


		/// <summary>
		/// Both length bounds are nullable, so either may be absent.
		/// </summary>
		int? Max_Digits { get; }


		int? Min_Digits { get; }
		}
	}
