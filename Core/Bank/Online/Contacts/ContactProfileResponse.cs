/*
 * Response carrying a contact profile as three lists of ContactInformation: phone numbers, email
 * addresses and postal addresses, added to what Ack supplies. Each list is a DataMember for
 * data-contract serialization and also a mapped property for the Enterprise serializer. Setters
 * are protected internal, so code outside the assembly or its subclasses only reads the lists.
 */
#region Using Directives

using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

using Enterprise.ServiceModel;
using Enterprise.Serialization;

#endregion

namespace Bank.Online.Contacts
{
	[DataRoot( "response" )]
	[DataContract( Namespace = "urn:bank:online:contacts", Name = "ContactProfileResponse" )]
	public class ContactProfileResponse
	: Ack
	{
		#region Fields

		/// <summary>
		/// None of these fields has an initializer, so a list that was never set reads as null, not
		/// empty. Callers must check for null before iterating.
		/// </summary>
		private ContactInformationCollection phoneNumbers;
		private ContactInformationCollection emailAddresses;
		private ContactInformationCollection postalAddresses;

		#endregion

		#region Constructors

		[MethodImpl( MethodImplOptions.NoInlining )]
		public ContactProfileResponse()
		{}

		#endregion

		#region Properties

		[DataMember]
		[DataProperty( "phone_numbers", DataSetType.Short, DataSetType.None )]
		public ContactInformationCollection PhoneNumbers
		{ get { return phoneNumbers; } [MethodImpl( MethodImplOptions.NoInlining )]
			protected internal set { phoneNumbers = value; } }

		[DataMember]
		[DataProperty( "email_addresses", DataSetType.Short, DataSetType.None )]
		public ContactInformationCollection EmailAddresses
		{ get { return emailAddresses; } [MethodImpl( MethodImplOptions.NoInlining )]
			protected internal set { emailAddresses = value; } }

		[DataMember]
		[DataProperty( "postal_addresses", DataSetType.Short, DataSetType.None )]
		public ContactInformationCollection PostalAddresses
		{ get { return postalAddresses; } [MethodImpl( MethodImplOptions.NoInlining )]
			protected internal set { postalAddresses = value; } }
		#endregion
	}
}
