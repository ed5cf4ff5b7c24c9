/*
 * A list of email contacts with lookup by id string and a single-address Update.
 */
using System.Collections.Generic;

using Enterprise.Serialization;


namespace Core.Contacts.vNext
{
	[DataRoot("email_addresses", DefaultType = typeof(EmailAddressCollection))]
	public interface IEmailAddressCollection : IList<IEmailAddress>
		{
		IEmailAddress Get(string id);

		
		void Update(IEmailAddress email);
		}
	}
