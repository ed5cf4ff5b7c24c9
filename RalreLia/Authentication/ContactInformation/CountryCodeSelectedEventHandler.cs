/*
 * Delegate for country-code selection events, taking the sender and its event arguments.
 */
namespace RalreLia.Authentication.ContactInformation
{
	public delegate void CountryCodeSelectedEventHandler(object sender, CountryCodeSelectedEventArg e);
}
