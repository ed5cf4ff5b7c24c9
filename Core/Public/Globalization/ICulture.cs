/*
 * A language culture with an ISO code and display, native and English names; its DataRoot gives no
 * DefaultType.
 */
using Enterprise;
using Enterprise.Serialization;


namespace Core.Public.Globalization
{
	///
	/// <summary>
	/// Represents a language culture.
	/// </summary>
	///
	[DataRoot("culture")]
	public interface ICulture
		{
		string ISOCode { get; }


		string DisplayAs { get; }


		string NativeName { get; }


		string EnglishName { get; }
		}
	}
