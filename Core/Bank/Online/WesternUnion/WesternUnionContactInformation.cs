/*
 * Groups two ContactInformationCollection lists, addresses and phones, under a
 * "contact_information" root. Both have internal setters, so only code in the same assembly can
 * replace the collections.
 */
using Bank.Online.Contacts;
using Enterprise.Serialization;

namespace Bank.Online.WesternUnion
{
	/// <summary>
	/// Provides an object model for Western Union contact information.
	/// </summary>

	[DataRoot("contact_information")]

	public class WesternUnionContactInformation
	{
		private ContactInformationCollection emailAddresses;
		private ContactInformationCollection contactNumbers;

		/// <summary>
		/// The "addresses" element is backed by the emailAddresses field, and "phones" below by
		/// contactNumbers; both start null because there is no constructor.
		/// </summary>
		[DataProperty("addresses", DataSetType.Read | DataSetType.Write, DataSetType.Write)]
		public ContactInformationCollection Addresses

		{
			get { return emailAddresses; }
			internal set
			{
				emailAddresses = value;
			}
		}

		[DataProperty("phones", DataSetType.Read | DataSetType.Write, DataSetType.Write)]
		public ContactInformationCollection Phones

		{
			get { return contactNumbers; }
			internal set
			{
				contactNumbers = value;
			}
		}
	}
}
