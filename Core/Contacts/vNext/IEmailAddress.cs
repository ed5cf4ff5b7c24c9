/*
 * An email contact: the address string plus the shared IContactInformation fields.
 */
using System.Diagnostics.Contracts;

using Enterprise.Serialization;


namespace Core.Contacts.vNext
{
	[DataRoot("email", DefaultType = typeof(EmailAddress))]
	public interface IEmailAddress : IContactInformation
		{
		string Address { get; }
		}
	}
