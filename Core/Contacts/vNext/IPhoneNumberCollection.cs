/*
 * A list of phone contacts with lookup by id string and a single-number Update.
 */
using System.Collections.Generic;

using Enterprise.Serialization;


namespace Core.Contacts.vNext
{
	[DataRoot("phone_numbers", DefaultType = typeof(PhoneNumberCollection))]
	public interface IPhoneNumberCollection : IList<IPhoneNumber>
		{
		IPhoneNumber Get(string id);

		
		void Update(IPhoneNumber phone);
		}
	}
